using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;


namespace ComunicaCoreSQLite.Util
{
    /// <summary>
    /// Classe com os métodos de suporte para geração e validação dos arquivos xml
    /// </summary>
    public class SuporteXML
    {
        /// <summary>
        /// Holds the message set by ValidationCallBack for the current call. It is reset at the
        /// start of every validation.
        /// </summary>
        private static string _erro;
     
        /// <summary>
        /// Função que valida o xml através do XSD correspondente.
        /// </summary>
        /// <param name="texto_xml">Texto do xml a ser validado</param>
        /// <param name="nome_xsd">Nome do xsd que será utilizado para testar o xml</param>
        /// <param name="erro">Saída referente a erros na validação</param>
        /// <returns>Retorna true/false</returns>
        public static bool ValidaEstruturaXML(string texto_xml, string nome_xsd,  ref string erro)
        {
            try
            { _erro = "";
                XmlSchemaSet sc = new XmlSchemaSet();
                //Montando o reader para o XML
                StringReader xmlStringReader = new StringReader(texto_xml);
                // The namespace and the path come from nome_xsd. For "x" the namespace is
                // "urn:x-comunica-schema" and the file is <app dir>\Schema\x-comunica.xsd. The
                // document must use that namespace for the schema to apply.
                sc.Add("urn:" + nome_xsd + "-comunica-schema",Configuracoes.PegaCaminhoApp() + "\\Schema\\" + nome_xsd + "-comunica.xsd");
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.ValidationType = ValidationType.Schema;
                settings.Schemas = sc;
                settings.ValidationEventHandler += new ValidationEventHandler(ValidationCallBack);
                XmlReader r = XmlReader.Create(xmlStringReader, settings);

                // Reading to the end is what runs the validation. Nothing is checked until the
                // reader walks the nodes.
                while (r.Read()) { }

                erro = _erro;

                if (String.IsNullOrEmpty(erro))
                {
                    return true;

                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The first schema error also ends up here, because ValidationCallBack throws.
                // erro then holds the bare validator message.
                erro = ex.Message;
                return false;
            }

        }

        /// <summary>
        /// Função Delegate para validar o Xml
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ValidationCallBack(object sender, ValidationEventArgs e)
        {
            _erro = "Validation Error: {0}" + e.Message;
            // Throwing stops the read at the first schema error, so at most one error is ever
            // reported.
            throw new Exception(e.Message);
        }

        /// <summary>
        /// Função que gera o texto do xml a ser enviado.
        /// </summary>
        /// <param name="noroot">Nome para o root do XMl a ser enviado</param>
        /// <param name="node">XMl passado como entrada para ser manipulado</param>
        /// <param name="textxml">Saída com o texto do xml a ser enviado</param>
        public static void MontaXMLEnvio(string versao,XmlNode node, string noroot, ref  string textxml)
        {
            try
            {
                //crie um objeto xml (documento) , pois ca e do tipo System.Xml
                XmlDocument doc2 = new XmlDocument();

                //crie a declaração de XML               
                XmlNode xmlnode = doc2.CreateNode(XmlNodeType.XmlDeclaration, "", "");

            
                doc2.AppendChild(xmlnode);

                //crie o elemento raiz do documento e adicione os atribuitos de acordo com o método definido
            
                string _xmlitemroot = "<" + noroot;
                string _xmlns = @"xmlns=""urn:"+noroot+@"-schema""";
               
                XmlElement root = doc2.CreateElement(noroot);

                foreach (XmlAttribute att in node.Attributes)
                {
                    XmlAttribute att1 = doc2.CreateAttribute(att.Name);
                    att1.Value = att.Value;                   
                    root.Attributes.Append(att1);
                }

                doc2.AppendChild(root);

                //monta o segundo nivel do XML com base nos filhos do nó principal passado como parametro

                if (node.HasChildNodes)
                {
                    foreach (XmlNode nodechild in node.ChildNodes)
                    {
                        XmlElement nodedoc2 = doc2.CreateElement(nodechild.Name);
                        // InnerXml brings the whole subtree of the child but not the child's own
                        // attributes. Those are copied separately below.
                        nodedoc2.InnerXml = nodechild.InnerXml;

                        foreach (XmlAttribute att in nodechild.Attributes)
                        {
                            XmlAttribute att1 = doc2.CreateAttribute(att.Name);
                            att1.Value = att.Value;
                            nodedoc2.Attributes.Append(att1);
                        }

                        // The indexer returns the first element named noroot, which is the root
                        // created above.
                        doc2[noroot].AppendChild(nodedoc2);
                        
                    }

                }
                //grave o texto do xml na memória
                textxml = doc2.InnerXml;

                // The namespace is added to the serialized text afterwards. For noroot "inserers",
                // "<inserers" becomes "<inserers xmlns="urn:inserers-schema"".
                textxml = textxml.Replace(_xmlitemroot, _xmlitemroot + " " + _xmlns);

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }        
        }

        /// <summary>
        /// Expects an "erro" element with an integer "codigo" and a "mensagem" child. For example,
        /// codigo 5 and mensagem "x" give "5 : x". Any failure returns a diagnostic string that
        /// includes the raw input, rather than throwing.
        /// </summary>
        public static string trataErro(string xmlerro)
        {
            string _mensagem = "";
            int _codigo = 0;
            //xml não deve conter caracter espaço após o final do root
            try
            {
                //Lendo Informacoes
                XmlDocument xml = new XmlDocument();
                xml.LoadXml(xmlerro);
                XmlNode nodeerro = xml.GetElementsByTagName("erro")[0];

                _codigo = int.Parse(nodeerro["codigo"].InnerText);
                _mensagem = nodeerro["mensagem"].InnerXml;

                return _codigo.ToString() + " : " + _mensagem;
            }
            catch (Exception ex)
            {
                return "Função trataErro : " + ex.Message + "- xmlerro :" + xmlerro;
            }
            
        }

        /// <summary>
        /// Função que formata os textos de textbox e richtextobox dos formulários para enviar no xml
        /// </summary>
        /// <param name="texto">Texto Original</param>
        /// <returns>Retorna o texto formatado para os comentários do xml</returns>
        public static string FormataTextoXML(string texto)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Existing CDATA markers are stripped so the wrapped text is not nested, and a lone
            // "]]>" does not end the section early.
            if (texto.IndexOf("<![CDATA[") > -1 || texto.IndexOf("]]>") > -1)
            {
                texto = texto.Replace("<![CDATA[", "");
                texto = texto.Replace("]]>", "");
            }
            sb.Append("<![CDATA[" + texto + "]]>");
            return sb.ToString();
        }

        public static string ConverterParaDateTimeXml(DateTime dateTime)
        {
            // DateTime.MinValue stands for "no date" and gives an empty string. Other values keep
            // whole seconds, with no fraction or offset.
            if(dateTime != DateTime.MinValue)
            {
                return dateTime.ToString("yyyy-MM-ddTHH:mm:ss");
            }
            else
            {
                return "";
            }
            
        }


        /// <summary>
        /// Método para montar os arquivos de inserersexame e inserers
        /// </summary>
        /// <returns>Retorna o documento xml de inserers</returns>
        public static XmlDocument MontaXmlInsereRSExame()
        {
            XmlDocument xmldoc;
            try
            {
                xmldoc = CriaXmlInsereRS();
            }
            catch (Exception Ex) { throw Ex; }

            return xmldoc;           

        }

        internal static void MontaTXTEnvioSE(string textoXml, ref StringBuilder sb)
        {
            XmlDocument docs = new XmlDocument();
            docs.LoadXml(textoXml);
            sb.Append(docs.InnerXml);
            
        }

        /// <summary>
        /// Builds the inserers template with empty attributes and one empty inserersexame child.
        /// </summary>
        private static XmlDocument CriaXmlInsereRS()
        {
            XmlDocument xmlDoc = new XmlDocument();

            TextWriter sw = new StringWriter();
            XmlTextWriter writer = new XmlTextWriter(sw);
         
            writer.Formatting = System.Xml.Formatting.Indented;

            writer.WriteProcessingInstruction("xml", "version='1.0' encoding='ISO-8859-1'");
            writer.WriteStartElement("inserers");
            writer.WriteAttributeString("versao", "");
            writer.WriteAttributeString("chavesolicitante", "");
            writer.WriteAttributeString("codigose", "");
            writer.WriteAttributeString("codigors", "");
            writer.Close();

            xmlDoc.LoadXml(sw.ToString());

            IncluiNOrsexame(ref xmlDoc);

           
            return xmlDoc;

        }
        public static void IncluiNOrsexame(ref XmlDocument xmlDoc)
        {
            XmlNode pnNode = xmlDoc.GetElementsByTagName("inserers")[0];
            XmlNode newNode = CriaNOinserersexame(xmlDoc);
            pnNode.AppendChild(newNode);
        }
        
        public static void IncluiNOinfors(int indice,ref XmlDocument xmlDoc)
        {
            // indice is zero-based over every inserersexame in the document, in document order. An
            // index past the last one finds no node.
            XmlNode pnNode = xmlDoc.GetElementsByTagName("inserersexame")[indice];
            XmlNode newNode = CriaNOinfors(xmlDoc);
            pnNode.AppendChild(newNode);
        }

        public static XmlNode CriaNOinserersexame(XmlDocument xmlDoc)
        {
            XmlElement xmlelem = xmlDoc.CreateElement("inserersexame");


            xmlelem.SetAttribute("codexame", "");
            xmlelem.SetAttribute("codexamesuperior", "");
            xmlelem.SetAttribute("unidadeexame", "");
            xmlelem.SetAttribute("datarecebeumat", "");
            xmlelem.SetAttribute("datasituacao", "");
            xmlelem.SetAttribute("codsituacao", "");
            xmlelem.SetAttribute("descrsituacao", "");
            xmlelem.SetAttribute("dataliberacao", "");


            return xmlelem;
        }
    
        /// <summary>
        /// Builds an infors element with an empty tipoinfors and an empty textoinfors child.
        /// </summary>
        public static XmlNode CriaNOinfors(XmlDocument xmlDoc)
        {
            XmlElement xmlelem = xmlDoc.CreateElement("infors");

            xmlelem.SetAttribute("tipoinfors", "");

            XmlElement textoinfors = xmlDoc.CreateElement("textoinfors");

            xmlelem.AppendChild(textoinfors);
          
            return xmlelem;
        }
       
        
      
    }
}

/*
 * Turns XML data into HTML pages that are opened with Iexplore.exe. AbreDocumento transforms an
 * existing document file with a stylesheet chosen from its type code and the user's installation
 * type. Imprime picks one of four generators from the list view's Tag, and the generator writes
 * the list rows into a fixed-name XML file in the application folder. The generator hands back
 * that file and its stylesheet through ref parameters. Imprime then transforms the XML into a
 * temporary .htm file and deletes the XML. Stylesheets are read from the Schema folder under the
 * application path.
 */
using System;

using System.Xml;
using System.Xml.Xsl;

using System.Windows.Forms;
using System.Diagnostics;

using System.IO;
using System.Text;
using ComunicaCoreSQLite;
using ComunicaCoreSQLite.Dominio;

namespace Comunica
{
    /// <summary>
    /// Holds no state; each call builds its own XML and HTML files.
    /// </summary>
    public class VisualizaDoc
    {

        /// <summary>
        /// Writes the output to a temporary .htm file and opens it in a new browser process. Any
        /// failure, from loading either file to starting the process, is shown in a message box and
        /// not rethrown.
        /// </summary>
        public void AbreDocumento(string arquivoXML, string tipo, LoginInfo usuario)
        {

            String arqXSLT = "";

            try
            {

                // For SE, TipoInstalacao S uses enviose and any other value uses retornose. RS
                // pairs them the other way, with S on retornors and others on enviors. RA and RSA
                // use one stylesheet whatever the installation type.
                if (tipo == "SE")
                {
                    if (usuario.TipoInstalacao == "S")
                    {
                        arqXSLT = Configuracoes.PegaCaminhoApp() + @"Schema\enviose.xslt"; // Sistema Solicitante
                    }
                    else
                    {
                        arqXSLT = Configuracoes.PegaCaminhoApp() + @"Schema\retornose.xslt";  // Sistema Apoio 
                    }
                }
                else if (tipo == "RS")
                {
                    if (usuario.TipoInstalacao == "S")
                    {
                        arqXSLT = Configuracoes.PegaCaminhoApp() + @"Schema\retornors.xslt";  // Sistema Solicitante
                    }
                    else
                    {
                        arqXSLT = Configuracoes.PegaCaminhoApp() + @"Schema\enviors.xslt";  // Sistema Apoio
                    }
                }
                else if (tipo == "RA")
                {
                    arqXSLT = Configuracoes.PegaCaminhoApp() + @"Schema\envioseavulsa.xslt";  // Sistema Solicitante e Apoio
                }
                else if (tipo == "RSA")
                {
                    arqXSLT = Configuracoes.PegaCaminhoApp() + @"Schema\retornorsavulsa.xslt"; // Sistema Solicitante e Apoio
                }



                // The file is parsed into an XmlDocument, and its InnerXml is then re-read through
                // an XmlReader into an XPathDocument, the read-only input the transform uses.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(arquivoXML);

                XmlReader xreader = XmlReader.Create(new StringReader(xmlDoc.InnerXml), new XmlReaderSettings());
                System.Xml.XPath.XPathDocument doc = new System.Xml.XPath.XPathDocument(xreader);


                // GetTempFileName creates an empty, uniquely named .tmp file. Swapping the
                // extension gives a new .htm path beside it, which the writer below creates or
                // overwrites because append is false.
                string nomeArqHtml = System.IO.Path.GetTempFileName();
                nomeArqHtml = nomeArqHtml.Replace(".tmp", ".htm");

                // The HTML is written in the encoding of code page 28591 given to GetEncoding,
                // since the transform writes through this writer.
                using (StreamWriter fs = new StreamWriter(nomeArqHtml, false, Encoding.GetEncoding(28591)))
                using (xreader)
                {
                    System.Xml.Xsl.XslCompiledTransform xmlTransformer = new System.Xml.Xsl.XslCompiledTransform();

                    // An empty arqXSLT, left by a tipo outside SE, RS, RA and RSA, makes this Load
                    // throw, and the catch reports it.
                    xmlTransformer.Load(arqXSLT);
                    // Null passes no XSLT arguments to the stylesheet.
                    xmlTransformer.Transform(doc, null, fs);

                    fs.Close();
                    xreader.Close();
                }

                // The HTML file is left in the temp folder so the browser can open it.
                Process.Start("Iexplore.exe", nomeArqHtml);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Comunica SeldeTia Erro");
            }

        }



        /// <summary>
        /// Tag ENVIO builds the SE report for user type S and the RS report otherwise. RECEBE
        /// builds SE for type A and RS otherwise. SLERRO selects the error report and SLTRAN the
        /// transfer report, and any other Tag returns without producing anything.
        /// </summary>
        internal void  Imprime(ListView listview, string tipousuario)
        {

            String nomeArqXML = "";
            String nomeArqXSLT = "";
            // Tag is converted without a null check, so a list view with no Tag throws here.
            // Imprime has no catch, so this exception, like any from the generators or the
            // transform, reaches the caller.
            if (listview.Tag.ToString() == "ENVIO")
            {
                if (tipousuario == "S")
                {
                    GeraRelatorioSE(listview, tipousuario, ref nomeArqXML, ref nomeArqXSLT);
                }
                else
                {
                    GeraRelatorioRS(listview, tipousuario, ref nomeArqXML, ref nomeArqXSLT);
                }

            }
            else
            {
                if (listview.Tag.ToString() == "RECEBE")
                {
                    if (tipousuario == "A")
                    {
                        GeraRelatorioSE(listview, tipousuario, ref nomeArqXML, ref nomeArqXSLT);
                    }
                    else
                    {
                        GeraRelatorioRS(listview, tipousuario, ref nomeArqXML, ref nomeArqXSLT);
                    }

                }
                else
                {
                    if (listview.Tag.ToString() == "SLERRO")
                    {
                        GeraRelatorioErro(listview, tipousuario, ref nomeArqXML, ref nomeArqXSLT);
                    }
                    else
                    {
                        if (listview.Tag.ToString() == "SLTRAN")
                        {
                            GeraRelatorioTran(listview, tipousuario, ref nomeArqXML, ref nomeArqXSLT);
                        }
                        else
                            return;
                    }
                }
            }

            // Both names were filled by the chosen generator through ref, and the file now holds
            // one arq element per list row.
            XmlReader xreader = XmlReader.Create(nomeArqXML, new XmlReaderSettings());
            System.Xml.XPath.XPathDocument doc = new System.Xml.XPath.XPathDocument(xreader);


            string nomeArqHtml = System.IO.Path.GetTempFileName();
            nomeArqHtml = nomeArqHtml.Replace(".tmp", ".htm");

            using (StreamWriter fs = new StreamWriter(nomeArqHtml, false, Encoding.GetEncoding(28591)))
            using (xreader)
            {
                System.Xml.Xsl.XslCompiledTransform xmlTransformer = new System.Xml.Xsl.XslCompiledTransform();

                xmlTransformer.Load(nomeArqXSLT);
                xmlTransformer.Transform(doc, null, fs);

                fs.Close();
                xreader.Close();
            }

            // The XML is deleted only after the using block has closed the reader. The HTML file
            // stays for the browser.
            File.Delete(nomeArqXML);
            Process.Start("Iexplore.exe", nomeArqHtml);

        }


        /// <summary>
        /// Writes relatdoctran.xml and picks the stylesheet by user type: S uses
        /// relatdoctransolic.xsl and any other value uses relatdoctranapoio.xsl. Its row layout
        /// matches GeraRelatorioErro.
        /// </summary>
        private void GeraRelatorioTran(ListView listview, string tipousuario, ref string arqxml, ref string arqxsl)
        {
            arqxml = Configuracoes.PegaCaminhoApp() + "relatdoctran.xml";
            if (tipousuario == "S")
            {
                arqxsl = Configuracoes.PegaCaminhoApp() + @"Schema\relatdoctransolic.xsl";
            }
            else
            {
                arqxsl = Configuracoes.PegaCaminhoApp() + @"Schema\relatdoctranapoio.xsl";
            }

            // The empty root is saved and loaded back, so the fixed-name file exists and any
            // earlier report of the same name is replaced. With no XML declaration, FirstChild is
            // the relatorio element.
            XmlDocument doc = new XmlDocument();
            String strcabec1 = ("<relatorio>");
            strcabec1 += ("</relatorio>");
            doc.LoadXml(strcabec1);
            doc.Save(arqxml);

            doc.Load(arqxml);

            // Each row needs at least seven subitems, because SubItems[1] to [6] fill the six
            // children and the item's own text at [0] is not copied. For example, subitems 1 to 6
            // holding a, b, c, d, e, f yield an arq with data a, codigose b, erro c, titulo d,
            // nome e and arquivo f. An empty list view saves only the root.
            foreach (ListViewItem item in listview.Items)
            {
                // Ponteiro para o nó main
                XmlNode node = doc.FirstChild;

                // Cria e insere o nó arq dentro do nó main
                XmlNode nodearq = doc.CreateElement("arq");
                node.AppendChild(nodearq);

                nodearq.AppendChild(doc.CreateElement("data"));
                nodearq.AppendChild(doc.CreateElement("codigose"));
                nodearq.AppendChild(doc.CreateElement("erro"));
                nodearq.AppendChild(doc.CreateElement("titulo"));
                nodearq.AppendChild(doc.CreateElement("nome"));
                nodearq.AppendChild(doc.CreateElement("arquivo"));

                // The string indexer returns the first child element with that name, which is the
                // one appended just above.
                nodearq["data"].InnerText = item.SubItems[1].Text;
                nodearq["codigose"].InnerText = item.SubItems[2].Text;
                nodearq["erro"].InnerText = item.SubItems[3].Text;
                nodearq["titulo"].InnerText = item.SubItems[4].Text;
                nodearq["nome"].InnerText = item.SubItems[5].Text;
                nodearq["arquivo"].InnerText = item.SubItems[6].Text;
            }

            doc.Save(arqxml);
        }

        /// <summary>
        /// Uses the same row layout as the transfer report, but relatdocerro.xsl serves every user
        /// type.
        /// </summary>
        private void GeraRelatorioErro(ListView listview, string tipousuario, ref string arqxml, ref string arqxsl)
        {
            arqxml = Configuracoes.PegaCaminhoApp() + "relatdocerro.xml";
            arqxsl = Configuracoes.PegaCaminhoApp() + @"Schema\relatdocerro.xsl";

            XmlDocument doc = new XmlDocument();
            String strcabec1 = ("<relatorio>");
            strcabec1 += ("</relatorio>");
            doc.LoadXml(strcabec1);
            doc.Save(arqxml);

            doc.Load(arqxml);

            foreach (ListViewItem item in listview.Items)
            {
                // Ponteiro para o nó main
                XmlNode node = doc.FirstChild;

                // Cria e insere o nó arq dentro do nó main
                XmlNode nodearq = doc.CreateElement("arq");
                node.AppendChild(nodearq);

                nodearq.AppendChild(doc.CreateElement("data"));
                nodearq.AppendChild(doc.CreateElement("codigose"));
                nodearq.AppendChild(doc.CreateElement("erro"));
                nodearq.AppendChild(doc.CreateElement("titulo"));
                nodearq.AppendChild(doc.CreateElement("nome"));
                nodearq.AppendChild(doc.CreateElement("arquivo"));

                nodearq["data"].InnerText = item.SubItems[1].Text;
                nodearq["codigose"].InnerText = item.SubItems[2].Text;
                nodearq["erro"].InnerText = item.SubItems[3].Text;
                nodearq["titulo"].InnerText = item.SubItems[4].Text;
                nodearq["nome"].InnerText = item.SubItems[5].Text;
                nodearq["arquivo"].InnerText = item.SubItems[6].Text;
            }

            // Saved once all rows are added, so Imprime reads the complete file.
            doc.Save(arqxml);
        }

        /// <summary>
        /// Imprime calls this for ENVIO with a type other than S and for RECEBE with a type other
        /// than A. Tipo S selects relatdocrssolic.xsl and any other value relatdocrsapoio.xsl.
        /// </summary>
        private void GeraRelatorioRS(ListView listview, string tipo, ref string arqxml, ref string arqxsl)
        {

            arqxml = Configuracoes.PegaCaminhoApp() + "relatdocrs.xml";
            if (tipo == "S")
            {
            arqxsl = Configuracoes.PegaCaminhoApp() + @"Schema\relatdocrssolic.xsl";
            }
            else
            {
                arqxsl = Configuracoes.PegaCaminhoApp() + @"Schema\relatdocrsapoio.xsl";
            }

            XmlDocument doc = new XmlDocument();
            String strcabec1 = ("<relatorio>");
            strcabec1 += ("</relatorio>");
            doc.LoadXml(strcabec1);
            doc.Save(arqxml);

            doc.Load(arqxml);

            foreach (ListViewItem item in listview.Items)
            {
                // Ponteiro para o nó main
                XmlNode node = doc.FirstChild;

                // Cria e insere o nó arq dentro do nó main
                XmlNode nodearq = doc.CreateElement("arq");
                node.AppendChild(nodearq);

                // SubItems[1] through [6] map in this order, from tipoDocumento to arquivo. Unlike
                // the transfer layout, a row carries codigors next to codigose.
                nodearq.AppendChild(doc.CreateElement("tipoDocumento"));
                nodearq.AppendChild(doc.CreateElement("chavesolicitante"));
                nodearq.AppendChild(doc.CreateElement("codigose"));
                nodearq.AppendChild(doc.CreateElement("codigors"));
                nodearq.AppendChild(doc.CreateElement("data"));
                nodearq.AppendChild(doc.CreateElement("arquivo"));

                nodearq["tipoDocumento"].InnerText = item.SubItems[1].Text;
                nodearq["chavesolicitante"].InnerText = item.SubItems[2].Text;
                nodearq["codigose"].InnerText = item.SubItems[3].Text;
                nodearq["codigors"].InnerText = item.SubItems[4].Text;
                nodearq["data"].InnerText = item.SubItems[5].Text;
                nodearq["arquivo"].InnerText = item.SubItems[6].Text;
            }

            doc.Save(arqxml);
        }

        /// <summary>
        /// Imprime calls this only for ENVIO with type S or RECEBE with type A. So S selects
        /// relatdocsesolic.xsl and A selects relatdocseapoio.xsl.
        /// </summary>
        private void GeraRelatorioSE(ListView listview, string tipo, ref string arqxml, ref string arqxsl)
        {
            arqxml = Configuracoes.PegaCaminhoApp() + @"relatdocse.xml";
            if (tipo == "S")
            {
                arqxsl = Configuracoes.PegaCaminhoApp() + @"Schema\relatdocsesolic.xsl";
            }
            else
            {
                arqxsl = Configuracoes.PegaCaminhoApp() + @"Schema\relatdocseapoio.xsl";
            }

            XmlDocument doc = new XmlDocument();
            String strcabec1 = ("<relatorio>");
            strcabec1 += ("</relatorio>");
            doc.LoadXml(strcabec1);
            doc.Save(arqxml);

            doc.Load(arqxml);

            foreach (ListViewItem item in listview.Items)
            {
                // Ponteiro para o nó main
                XmlNode node = doc.FirstChild;

                // Cria e insere o nó arq dentro do nó main
                XmlNode nodearq = doc.CreateElement("arq");
                node.AppendChild(nodearq);

                // SubItems[2] fills chaveapoio and SubItems[4] fills nomepaciente, the places
                // where the RS layout has chavesolicitante and codigors.
                nodearq.AppendChild(doc.CreateElement("tipoDocumento"));
                nodearq.AppendChild(doc.CreateElement("chaveapoio"));
                nodearq.AppendChild(doc.CreateElement("codigose"));
                nodearq.AppendChild(doc.CreateElement("nomepaciente"));
                nodearq.AppendChild(doc.CreateElement("data"));
                nodearq.AppendChild(doc.CreateElement("arquivo"));

                nodearq["tipoDocumento"].InnerText = item.SubItems[1].Text;
                nodearq["chaveapoio"].InnerText = item.SubItems[2].Text;
                nodearq["codigose"].InnerText = item.SubItems[3].Text;
                nodearq["nomepaciente"].InnerText = item.SubItems[4].Text;
                nodearq["data"].InnerText = item.SubItems[5].Text;
                nodearq["arquivo"].InnerText = item.SubItems[6].Text;
            }

            // Overwrites relatdocse.xml, the fixed file that Imprime reads and then deletes.
            doc.Save(arqxml);
        }
    }
}

/*
 * Reads one XML file exchanged by the application and turns it into a row of a ListView. Each
 * public method loads the file and passes its XML text and a structure name to
 * SuporteXML.ValidaEstruturaXML. It then finds the expected element and appends subitems: its
 * attributes, the file's last write time, and the name from StringSuporte.ExtraiNomeArquivo. The
 * item's Tag holds the full path, and the item is left unchecked. Failure is reported by returning
 * false with erro set; since Tag and some subitems may already be written, a false return can
 * leave the item partly filled.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ComunicaCoreSQLite.Util;

namespace ComunicaCoreSQLite.Services
{
    /// <summary>
    /// Classe responsável por leitura de arquivos comutados pelo Comunica para carga em ListView.
    /// </summary>
    class CarregaXML
    {
        /// <summary>
        /// Handles files whose root is inserers or inserera. Both give the same columns, labelled
        /// RS or RA: type, chavesolicitante, codigose, codigors, date and file name.
        /// </summary>
        public static bool CarregaInsereRSExame(string nomeCompleto, ref ListViewItem item, ref string erro)
        {
            var _xDoc = new XmlDocument();
            try
            {
                _xDoc.Load(nomeCompleto);
                
                // Only the root element is checked here. A file whose root is neither inserers nor
                // inserera is refused.
                if (_xDoc["inserers"] != null)
                {
                    //Valida a estrutura do xml.
                    if (!SuporteXML.ValidaEstruturaXML(_xDoc.InnerXml, "inserersexame", ref erro))
                    {
                        // erro is left as the validation call set it.
                        return false;
                    }

                    // Busca os atributos do arquivo.
                    item.Tag = nomeCompleto;
                    item.Checked = false;

                    XmlNode _tagInsereRS = _xDoc.GetElementsByTagName("inserers")[0];

                    if (_tagInsereRS == null)
                    {
                        erro = "Estrutura do arquivo invalida.";
                        return false;
                    }

                    item.SubItems.Add("RS");
                    // The Attributes indexer returns null for a missing attribute, so .Value
                    // throws and the catch turns that into a false return.
                    item.SubItems.Add(_tagInsereRS.Attributes["chavesolicitante"].Value);
                    item.SubItems.Add(_tagInsereRS.Attributes["codigose"].Value);
                    item.SubItems.Add(_tagInsereRS.Attributes["codigors"].Value);
                }
                else if (_xDoc["inserera"] != null)
                {
                    if (!SuporteXML.ValidaEstruturaXML(_xDoc.InnerXml, "inserera", ref erro))
                    {
                        return false;
                    }

                    item.Tag = nomeCompleto;
                    item.Checked = false;

                    XmlNode _tagInsereRA = _xDoc.GetElementsByTagName("inserera")[0];

                    if (_tagInsereRA == null)
                    {
                        erro = "Estrutura do arquivo invalida.";
                        return false;
                    }

                    item.SubItems.Add("RA");
                    item.SubItems.Add(_tagInsereRA.Attributes["chavesolicitante"].Value);
                    item.SubItems.Add(_tagInsereRA.Attributes["codigose"].Value);
                    item.SubItems.Add(_tagInsereRA.Attributes["codigors"].Value);
                }
                else
                {
                    erro = "Estrutura do arquivo invalida.";
                    return false;
                }

                // Reached only after one of the two branches above added its four subitems, so the
                // date and file name follow them in the same columns for RS and RA.
                var _informacoesArquivo = new FileInfo(nomeCompleto);

                // ToString without a format uses the current culture, so the date text depends on
                // the machine's settings.
                item.SubItems.Add(_informacoesArquivo.LastWriteTime.ToString());
                item.SubItems.Add(StringSuporte.ExtraiNomeArquivo(nomeCompleto));

                return true;
            }
            catch (Exception ex)
            {
                // If TargetSite is null, string concatenation treats it as empty, giving " : "
                // followed by the message.
                erro = ex.TargetSite + " : " + ex.Message;
                return false;
            }

        }

        /// <summary>
        /// A parse or attribute error returns false with its message in erro.
        /// </summary>
        public static bool CarregaRecebeRSExame(string nomeCompleto, ref ListViewItem item, ref string erro)
        {
            // Stays RS unless the recebera element is read instead of recebersexame.
            string _tipoDocumento = "RS";
            var _xDoc = new XmlDocument();

            try
            {
                var _informacoesArquivo = new FileInfo(nomeCompleto);
                _xDoc.Load(nomeCompleto);

                // The structure is checked against recebersexame even for files later read through
                // the recebera element.
                if (!SuporteXML.ValidaEstruturaXML(_xDoc.InnerXml, "recebersexame", ref erro))
                {
                    return false;
                }

                // Busca os atributos do arquivo.
                item.Tag = nomeCompleto;
                item.Checked = false;

                XmlNode _tagRecebeRS = _xDoc.GetElementsByTagName("recebersexame")[0];
                
                // GetElementsByTagName searches the whole document, so either element is found at
                // any depth, not only as the root.
                if (_tagRecebeRS == null)
                {
                    _tagRecebeRS = _xDoc.GetElementsByTagName("recebera")[0];

                    if (_tagRecebeRS == null)
                    {
                        erro = "Estrutura do arquivo invalida.";
                        return false;
                    }

                    _tipoDocumento = "RSA";
                }

                item.SubItems.Add(_tipoDocumento);
                item.SubItems.Add(_tagRecebeRS.Attributes["chaveapoio"].InnerText);
                item.SubItems.Add(_tagRecebeRS.Attributes["codigose"].InnerText);
                
                // Here codigors may be absent. A single space keeps the column count, so the date
                // and file name stay in the same columns; for example, a recebera file without
                // codigors gives RSA, chaveapoio, codigose, " ", date, name.
                if (_tagRecebeRS.Attributes["codigors"] != null)
                    item.SubItems.Add(_tagRecebeRS.Attributes["codigors"].InnerText);
                else 
                    item.SubItems.Add(" ");

                item.SubItems.Add(_informacoesArquivo.LastWriteTime.ToString());
                item.SubItems.Add(StringSuporte.ExtraiNomeArquivo(nomeCompleto));

                return true;
            }
            catch (Exception ex)
            {
                erro = ex.TargetSite + " : " + ex.Message;
                return false;
            }
            

        }

        /// <summary>
        /// Reads an inserese file as an SE row with one more column than the RS loaders: type,
        /// chaveapoio, codigose, codigors, nomepaciente, date and file name.
        /// </summary>
        public static bool CarregaInsereSolicitacao(string nomeCompleto, ref ListViewItem item, ref string erro)
        {
            var _xDoc = new XmlDocument();

            try
            {
                FileInfo _informacoesArquivo = new FileInfo(nomeCompleto);
                _xDoc.Load(nomeCompleto);

                if (!SuporteXML.ValidaEstruturaXML(_xDoc.InnerXml, "inserese", ref erro))
                {
                    return false;
                }

                // Busca os atributos do arquivo.
                item.Tag = nomeCompleto;
                item.Checked = false;

                XmlNode _tagSE = _xDoc.GetElementsByTagName("inserese")[0];

                if (_tagSE == null)
                {
                    erro = "Estrutura do arquivo invalida.";
                    return false;
                }

                item.SubItems.Add("SE");
                // Every attribute is required here. A missing one throws, and the catch returns
                // false with its message in erro.
                item.SubItems.Add(_tagSE.Attributes["chaveapoio"].InnerText);
                item.SubItems.Add(_tagSE.Attributes["codigose"].InnerText);
                item.SubItems.Add(_tagSE.Attributes["codigors"].InnerText);
                item.SubItems.Add(_tagSE.Attributes["nomepaciente"].InnerText);
                item.SubItems.Add(_informacoesArquivo.LastWriteTime.ToString());
                item.SubItems.Add(StringSuporte.ExtraiNomeArquivo(nomeCompleto));

                return true;
            }
            catch (Exception ex)
            {
                erro = ex.TargetSite + " : " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Gives the same columns as CarregaInsereSolicitacao, but from a recebeexame element and
        /// with chavesolicitante in the key column; a missing attribute, codigors included, makes
        /// the load fail.
        /// </summary>
        public static bool CarregaRecebeSolicitacao(string nomeCompleto, ref ListViewItem item, ref string erro)
        {
            var _xDoc = new XmlDocument();

            try
            {
                var _informacoesArquivo = new FileInfo(nomeCompleto);
                _xDoc.Load(nomeCompleto);

                if (!SuporteXML.ValidaEstruturaXML(_xDoc.InnerXml, "recebeexame", ref erro))
                {
                    return false;
                }

                // Busca os atributos do arquivo.
                item.Tag = nomeCompleto;
                item.Checked = false;

                XmlNode _tagSE = _xDoc.GetElementsByTagName("recebeexame")[0];

                if (_tagSE == null)
                {
                    erro = "Estrutura do arquivo invalida.";
                    return false;
                }

                item.SubItems.Add("SE");
                item.SubItems.Add(_tagSE.Attributes["chavesolicitante"].InnerText);
                item.SubItems.Add(_tagSE.Attributes["codigose"].InnerText);
                item.SubItems.Add(_tagSE.Attributes["codigors"].InnerText);
                item.SubItems.Add(_tagSE.Attributes["nomepaciente"].InnerText);
                item.SubItems.Add(_informacoesArquivo.LastWriteTime.ToString());
                item.SubItems.Add(StringSuporte.ExtraiNomeArquivo(nomeCompleto));

                return true;
            }
            catch (Exception ex)
            {
                erro = ex.TargetSite + " : " + ex.Message;
                return false;
            }
        }
    }
}

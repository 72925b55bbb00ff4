/*
 * Loads one destination's send or receive folder into a WinForms ListView, first preparing the
 * files it finds. Execute picks the folder from the flag and, for the "RS-EV-TASY-WS" method, runs
 * DivideXmlPorTag on each file, which splits it into one file per exam code. It then checks each
 * file's attributes and extension, logging rejects through LogApp. For method 36, it splits
 * multi-exam files again, one part per raexame. Last, it lists whatever the folder holds, sets the
 * list view's Tag and the count label, and reports problems through Configuracoes.ExibeMensagem.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ComunicaCoreSQLite.Dominio;
using ComunicaCoreSQLite.Util;
using System.Xml.Linq;

namespace ComunicaCoreSQLite.Services
{
    public class CarregaArquivos
    {
        /// <summary>
        /// "E" selects Direnvio and the send wording; any other value selects Dirreceb and the
        /// receive wording.
        /// </summary>
        private string _flagdoc;
        private DestinatarioInfo _destinatario;
        private LoginInfo _login;
        private ListView _listview;
        private Label _lblnumarq;
        /// <summary>
        /// Passed through to every Configuracoes.ExibeMensagem call in Execute.
        /// </summary>
        private bool _automatico;

        CommandHandler _core = new CommandHandler();


        /// <summary>
        /// Only stores references; no folder is read until Execute runs, and the list view and
        /// label given here are the ones Execute clears and fills.
        /// </summary>
        public CarregaArquivos(string flagdoc, LoginInfo login, DestinatarioInfo destinatario, ListView listview, Label lblnumarq, bool Automatico)
        {

            this._flagdoc = flagdoc;
            this._login = login;
            this._destinatario = destinatario;
            this._listview = listview;
            this._lblnumarq = lblnumarq;
            this._automatico = Automatico;
        }
        public void Execute()
        {
            // _contador counts the rows listed; _contarqerr counts files logged as rejected or
            // unsplittable, and it decides the summary message.
            int _contador = 0;
            int _contarqerr = 0;
          
            try
            {
                // BeginUpdate is paired with an EndUpdate on each exit path: the two
                // missing-folder returns, the normal end and the catch.
                _listview.BeginUpdate();
                _listview.Items.Clear();

                ColunasListView.GetColunas(_listview);
                DirectoryInfo diretorioarq;
                String[] stringextensoes = null;
              
                char[] delimitador = {';'};
                // Entries are compared with file.Extension, which keeps its dot, so the list must
                // be written like ".xml;.txt"; an empty string leaves stringextensoes null and
                // skips that check.
                if (_destinatario.CdMetodoExtensao != String.Empty)
                    stringextensoes = _destinatario.CdMetodoExtensao.ToLower().Split(delimitador,StringSplitOptions.RemoveEmptyEntries);
                              
                if (_flagdoc == "E")
                {
                    diretorioarq = new DirectoryInfo(_destinatario.Direnvio);
                    //verifica se o diretorio de envio existe
                    if (!diretorioarq.Exists)
                    {
                        Configuracoes.ExibeMensagem("O diretório de envio para o Destinatário : " + "\"" + _destinatario.ChaveDest + "\"" + " não existe.", "Erro", _automatico);
                        _listview.EndUpdate();
                        return;                                                    
                    }

                    // Splitting runs before the checks below, so the files it writes are checked
                    // and listed like any other file.
                    if(_destinatario.NmMetodo == "RS-EV-TASY-WS")
                    {
                        foreach (FileInfo file in diretorioarq.GetFiles("*.*"))
                        {
                            // Parts are written into the same folder and the source is deleted; an
                            // exception thrown here ends the whole Execute in the outer catch.
                            DivideXmlPorTag(file, _destinatario.Direnvio);
                        }
                    }


                }
                else
                {
                    diretorioarq = new DirectoryInfo(_destinatario.Dirreceb);
                    //verifica se o diretorio de recebimento existe
                    if (!diretorioarq.Exists)
                    {
                        Configuracoes.ExibeMensagem("O diretório de recebimento do Destinatário : " + "\"" + _destinatario.ChaveDest + "\"" + " não existe.", "Erro", _automatico);
                        _listview.EndUpdate();
                        return;
                    }
                }

                //Verifica se o arquivo lido não é correto e se a extensão não é válida PARA ENVIO E RECEBIMENTO
                foreach (FileInfo file in diretorioarq.GetFiles("*.*"))
                {
                   
                     // ReadOnly and SparseFile are tested as flags, so other attributes such as
                     // Archive don't hide them.
                     if ((file.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        // Only the read-only case passes false as the last argument to
                        // GeraLogErro; each rejection case adds one to _contarqerr.
                        LogApp.GeraLogErro(_login, "", _destinatario.ChaveDest, file.FullName, "Arquivo é somente para leitura !", false);
                        _contarqerr += 1;
                    }
                     else                       
                     if ((file.Attributes & System.IO.FileAttributes.SparseFile) == System.IO.FileAttributes.SparseFile)
                     {
                            //espaco livre esparso

                            LogApp.GeraLogErro(_login, "", _destinatario.ChaveDest, file.FullName, "Arquivo não é padrão texto !", true);
                            _contarqerr += 1;
                     }
                     else                       
                     if ((file.Extension.ToLower() == ".rar") | (file.Extension.ToLower() == ".exe") | (file.Extension.ToLower() == ".dll") | (file.Extension.ToLower() == ".gz") | (file.Extension.ToLower() == ".zip") |
                            (file.Extension.ToLower() == ".xls") | (file.Extension.ToLower() == ".doc") | (file.Extension.ToLower() == ".jpg") | (file.Extension.ToLower() == ".gif") | (file.Extension.ToLower() == ".pdf") |
                            (file.Extension.ToLower() == ".docx") | (file.Extension.ToLower() == ".xlsx") | (file.Extension.ToLower() == ".ppt") | (file.Extension.ToLower() == ".bmp"))
                         {
                            LogApp.GeraLogErro(_login, "", _destinatario.ChaveDest, file.FullName, "Extensão do arquivo inválida !", true);
                            _contarqerr += 1;
                          }
                     else
                     if ((stringextensoes != null) && (Array.IndexOf(stringextensoes, file.Extension.ToLower()) == -1))
                      {
                            // Files rejected here are logged but not moved or deleted, so they
                            // still appear in the listing below.
                            LogApp.GeraLogErro(_login, "", _destinatario.ChaveDest, file.FullName, "Extensão do arquivo inválida para o método !", true);
                            _contarqerr += 1;
                      }
                     else
                        if(_destinatario.IdMetodo == 36)
                        {
                            // Method 36 splits a file holding several raexame elements into one
                            // file per exam; only files that passed every check above reach this
                            // point.
                            try
                            {
                                XDocument xdoc = XDocument.Load(file.FullName);
                                XElement inserera = xdoc.Element("inserera");
                                // Every infose element anywhere in the document is collected and
                                // repeated in each part.
                                IEnumerable<XElement> infosexpedidora = xdoc.Descendants("infose");
                                IEnumerable<XElement> raexame = xdoc.Descendants("raexame");

                                // A file with a single exam, such as an earlier split's output, is
                                // left as it is, so the next listing doesn't split it again.
                                if (raexame.Count() == 1)
                                    continue;

                                // Only the extension is dropped, so "a.b.xml" gives "a.b".
                                string nomearq = Path.GetFileNameWithoutExtension(file.Name);
                                // Numbers the parts from 1 in document order, e.g. "lote.XML" with
                                // three exams gives lote_1.xml, lote_2.xml and lote_3.xml, with
                                // the extension lowercased.
                                int i = 0;
                                foreach (XElement element in raexame)
                                {
                                    i++;
                                    // The array from GetFiles was taken before this loop, so new
                                    // parts are not visited in this pass; the listing below picks
                                    // them up.
                                    string savePath = diretorioarq + @"\" + nomearq + "_" + i.ToString() + file.Extension.ToLower();
                                    XmlWriterSettings settings = new XmlWriterSettings();
                                    settings.Indent = true;
                                    settings.IndentChars = "\t";
                                    settings.NewLineOnAttributes = true;
                                    // The declaration and the bytes are ISO-8859-1 whatever the
                                    // source's encoding.
                                    settings.Encoding = System.Text.Encoding.GetEncoding("ISO-8859-1");

                                    using (XmlWriter writer = XmlWriter.Create(savePath, settings))
                                    {
                                        // Each part repeats the root with all its attributes, then
                                        // the infose blocks, then one exam; WriteRaw copies those
                                        // as text without re-checking them.
                                        writer.WriteStartElement("inserera");

                                        foreach (XAttribute att in inserera.Attributes())
                                        {
                                            writer.WriteAttributeString(att.Name.ToString(), att.Value);

                                        }

                                        foreach (XElement child in infosexpedidora)
                                        {
                                            writer.WriteRaw(child.ToString());
                                        }

                                        writer.WriteRaw(element.ToString());

                                        writer.WriteEndElement();

                                        writer.Flush();
                                    }
                                }

                                // The source is removed only after all parts are written; if any
                                // step throws, the catch skips this so the source stays, though
                                // parts written before the failure remain.
                                System.IO.File.Delete(file.FullName);

                            }
                            catch (Exception)
                            {
                                LogApp.GeraLogErro(_login, "", _destinatario.ChaveDest, file.FullName, "Arquivo não pode ser dividido !", true);
                                _contarqerr += 1;
                            }
                        }

                 }
                    

                // A fresh GetFiles, so deleted sources are gone and split parts appear; every file
                // in the folder is listed, including those logged as rejected.
                foreach (FileInfo file in diretorioarq.GetFiles("*.*"))
                {

                    ListViewItem item = new ListViewItem();

                    // The file name goes in Tag; the item's own text, the first column, is left
                    // empty.
                    item.Tag = file.Name;

                    item.SubItems.Add(_destinatario.ChaveDest);
                    item.SubItems.Add(file.LastWriteTime.ToString());
                    item.SubItems.Add(file.FullName);

                    _listview.Items.Add(item);
                   
                   _contador++;
                }

                
                if (_flagdoc == "E")
                {
                    // Tag records which folder the rows came from; the catch resets it to "".
                    _listview.Tag = "ENVIO";
                }
                else
                {
                    _listview.Tag = "RECEBE";
                }

                _listview.EndUpdate();

                // One error gives the singular wording, two or more the plural; zero shows
                // nothing.
                if (_contarqerr > 0)
                {
                    if (_contarqerr > 1)
                    {
                        Configuracoes.ExibeMensagem("Foram encontrados " + _contarqerr.ToString() + " arquivos errados. Verifique o log de erro para maiores informações.", "Problemas com Arquivos", _automatico);
                    }
                    else
                    {
                        Configuracoes.ExibeMensagem("Foi encontrado " + _contarqerr.ToString() + " arquivo errado. Verifique o log de erro para maiores informações.", "Problema com o Arquivo", _automatico);
                    }
                }

                _listview.Columns[0].ImageIndex = 1;



                // Zero and more than one share the plural wording, e.g. 0 on receive gives "0
                // Arquivos Recebidos"; for send both branches build the same text.
                if ((_contador > 1) || (_contador == 0))
                {
                    _lblnumarq.Text = _contador.ToString() + " Arquivos " + (_flagdoc == "E" ? "a Enviar" : "Recebidos");
                }
                else
                {
                    _lblnumarq.Text = _contador.ToString() + " Arquivos " + (_flagdoc == "E" ? "a Enviar" : "Recebido");
                }


            }
            catch (Exception ex)
            {
                // Any exception from the folder reads, the splitting or the list filling lands
                // here; rows added before it stay in the list.
                _listview.Tag = "";
                _listview.EndUpdate();              
                Configuracoes.ExibeMensagem(ex.Message, "Erro",_automatico);
            }
        }
        

        /// <summary>
        /// Splits an inserera file into one file per raexame in PathDestino, then deletes the
        /// original. For example, "lote.xml" gives lote_1.XML, lote_2.XML and so on. A file whose
        /// exams all share one code, such as an earlier split's output, is left as it is.
        /// </summary>
        private static void DivideXmlPorTag(FileInfo fi,string PathDestino)
        {
            try
            {
                //import the actual XML file
                XmlDocument doc = new XmlDocument();

                // Opening for read/write with FileShare.None fails while another process holds the
                // file, so a file still in use is skipped silently and left in place for a later
                // call.
                try
                {
                    using (FileStream fileStream = System.IO.File.Open(fi.FullName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    {
                        fileStream.Close();
                    }
                }
                catch
                {                  
                    return;                 
                }
              
                doc.Load(fi.FullName);

                // SelectSingleNode with a bare name matches only a root element named inserera.
                XmlNode node = doc.SelectSingleNode("inserera");
                string codigors = node.Attributes["codigors"].Value;

                // An empty codigors leaves the file untouched.
                if (string.IsNullOrEmpty(codigors))
                {
                    return;
                }

                // The != between node-sets is true when any earlier exam's code differs, so codes
                // A, A give no match and return, while A, B match on the second exam and go on to
                // split.
                if (doc.GetElementsByTagName("raexame").Count > 0 && doc.SelectSingleNode("//raexame[@codexame != preceding::raexame/@codexame]") == null)
                {
                    return;
                }

                //take the root node in the XML and loop through its child nodes 
                //contador numbers the new XML files

                if (node.HasChildNodes)
                {
                    int contador = 1;

                    foreach (XmlNode childNode in doc.GetElementsByTagName("raexame"))
                    {
                        //create a new XML document and import the root node from the first one 

                        XmlDocument newXML = new XmlDocument();

                        // ImportNode with deep set to true copies the whole root into the new
                        // document, leaving doc unchanged for the next pass.
                        XmlNode newXMLNode = newXML.ImportNode(node, true);


                        newXML.AppendChild(newXMLNode);

                        //keep only the current exam in the new XML document

                        string codexame = childNode.Attributes["codexame"].Value;

                        // The selection is copied into a list first so removals don't disturb the
                        // walk; exams with the current code remain, e.g. codes A and B give one
                        // part with only A and one with only B.
                        foreach (XmlNode node1 in newXML.SelectNodes("//inserera//raexame").Cast<XmlNode>().ToList())
                        {
                            if (node1.Attributes["codexame"].Value != codexame)
                            {
                                node1.ParentNode.RemoveChild(node1);
                            }
                        }
                        //Save into a new XML file 
                        string newPath = PathDestino + @"\" + Path.GetFileNameWithoutExtension(fi.Name) + "_" + contador.ToString() + ".XML";
                      
                        // Unlike the method 36 path, these parts always end in upper-case ".XML".
                        newXML.Save(newPath);
                        
                        contador++;
                    }
                }

               
                // Reached only after every part is saved, since any earlier exception jumps to the
                // catch.
                System.IO.File.Delete(fi.FullName);


            }

            catch (Exception Ex)
            {
                // Only the message is carried over; the new exception reaches Execute's outer
                // catch, which shows it and stops that load.
                throw new Exception("Erro na função DivideXmlPorTag - " + fi.Name + " : " + Ex.Message);
            }


        }
    }
}

// Stand-in for the real file-exchange web service (ServicoComunicaArquivo), written for local runs
// and tests. It answers the SOAP 1.1 calls of ComunicaCoreSQLite.resultados.ServicoComunicaArquivo.
// Accounts, partnerships and the current version come from dados.txt; tokens and files live in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using ComunicaCoreSQLite.DAO;
using ComunicaCoreSQLite.Services;
using Newtonsoft.Json;

namespace ServicoComunicaArquivoStub
{
    class Conta { public string Chave, Senha, Tipo, Nome; }

    class Parceria { public string Cliente, Usuario, NmMetodo, Origem, Extensoes; public int IdMetodo; public bool Controle; }

    class Arquivo
    {
        public int Id, Metodo;
        public string Remetente, Destino, Cliente, Usuario, Nome, Servico, Encode;
        public DateTime Data, Recebido;
        public byte[] Bytes;
    }

    class ErroServico : Exception
    {
        public int Codigo;
        public ErroServico(int codigo, string mensagem) : base(mensagem) { Codigo = codigo; }
    }

    static class Program
    {
        const string Ns = "http://www.exam-results.example/";
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        // The ref parameters of each operation, in the proxy's order.
        static readonly Dictionary<string, string[]> RefParams = new Dictionary<string, string[]>
        {
            ["Autenticacao"] = new[] { "cripto", "erro" },
            ["GetDestinatarios"] = new[] { "listajson", "erro" },
            ["EnviaArquivoConverte"] = new[] { "erro" },
            ["RecebeListaArquivoJSON_V2"] = new[] { "listaJSON", "erro" },
            ["RecebeListaArquivoJSONselecao"] = new[] { "listaJSON", "erro" },
            ["RecebeArquivoCompressV2"] = new[] { "strEncode", "textoCompress", "erro" },
            ["AtualizaUltimoAcesso_V2"] = new[] { "erro" },
            ["VerificaAtualizaVersao"] = new[] { "versaoatual", "erro" },
        };

        static readonly Dictionary<string, Conta> contas = new Dictionary<string, Conta>(StringComparer.OrdinalIgnoreCase);
        static readonly List<Parceria> parcerias = new List<Parceria>();
        static readonly Dictionary<string, Conta> tokens = new Dictionary<string, Conta>();
        static readonly List<Arquivo> arquivos = new List<Arquivo>();
        static string versao = "";

        static void Main(string[] args)
        {
            int porta = args.Length > 0 ? int.Parse(args[0]) : 8731;
            CarregaDados(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dados.txt"));

            string prefixo = "http://127.0.0.1:" + porta + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefixo);
            listener.Start();
            Console.WriteLine("listening on " + prefixo);
            while (true)
            {
                var ctx = listener.GetContext();
                try { Atende(ctx); }
                catch (Exception ex) { Console.Error.WriteLine(ex); ctx.Response.Abort(); }
            }
        }

        static void CarregaDados(string caminho)
        {
            foreach (var linha in File.ReadAllLines(caminho))
            {
                if (linha.Trim() == "" || linha.TrimStart().StartsWith("#")) continue;
                var f = linha.Split('|').Select(s => s.Trim()).ToArray();
                if (f[0] == "conta")
                    contas[f[1]] = new Conta { Chave = f[1], Senha = f[2], Tipo = f[3].ToUpperInvariant(), Nome = f[4] };
                else if (f[0] == "parceria")
                    parcerias.Add(new Parceria { Cliente = f[1], Usuario = f[2], IdMetodo = int.Parse(f[3]), NmMetodo = f[4], Origem = f[5], Extensoes = f[6], Controle = f[7] == "1" });
                else if (f[0] == "versao")
                    versao = f[1];
                else
                    throw new InvalidDataException("Unknown record in " + caminho + ": " + linha);
            }
            foreach (var p in parcerias)
                if (!contas.ContainsKey(p.Cliente) || !contas.ContainsKey(p.Usuario))
                    throw new InvalidDataException("Partnership with an unknown key: " + p.Cliente + "|" + p.Usuario);
        }

        static void Atende(HttpListenerContext ctx)
        {
            string corpo;
            using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) corpo = r.ReadToEnd();

            XElement conteudo;
            int status = 200;
            try
            {
                var req = XDocument.Parse(corpo).Root.Element(XName.Get("Body", SoapNs))?.Elements().FirstOrDefault();
                string op = req?.Name.LocalName ?? (ctx.Request.Headers["SOAPAction"] ?? "").Trim('"').Split('/').Last();
                if (req == null || !RefParams.TryGetValue(op, out var refs))
                    throw new ErroServico(0, "Unknown operation: " + op);

                var p = new Dictionary<string, string>();
                foreach (var e in req.Elements()) p[e.Name.LocalName] = e.Value;
                var saidas = new Dictionary<string, object>();
                bool ok = true;
                try { Executa(op, nome => p.TryGetValue(nome, out var v) ? v : "", saidas); }
                catch (ErroServico e) { ok = false; saidas["erro"] = Erro(e.Codigo, e.Message); }

                conteudo = new XElement(XName.Get(op + "Response", Ns), new XElement(XName.Get(op + "Result", Ns), ok ? "true" : "false"));
                foreach (var nome in refs)
                {
                    saidas.TryGetValue(nome, out var v);
                    if (v is byte[] b) conteudo.Add(new XElement(XName.Get(nome, Ns), Convert.ToBase64String(b)));
                    else if (nome != "textoCompress") conteudo.Add(new XElement(XName.Get(nome, Ns), (string)v ?? ""));
                }
            }
            catch (Exception ex)
            {
                status = 500;
                conteudo = new XElement(XName.Get("Fault", SoapNs),
                    new XElement("faultcode", ex is ErroServico ? "soap:Client" : "soap:Server"),
                    new XElement("faultstring", ex.Message));
            }

            var envelope = new XElement(XName.Get("Envelope", SoapNs), new XAttribute(XNamespace.Xmlns + "soap", SoapNs),
                new XElement(XName.Get("Body", SoapNs), conteudo));
            byte[] saida = new UTF8Encoding(false).GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting));
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = saida.Length;
            ctx.Response.OutputStream.Write(saida, 0, saida.Length);
            ctx.Response.Close();
        }

        static void Executa(string op, Func<string, string> p, Dictionary<string, object> saidas)
        {
            switch (op)
            {
                case "Autenticacao":
                {
                    // A char arrives as its number (67 for 'C').
                    string tipo = int.TryParse(p("tipo"), out int n) ? ((char)n).ToString() : p("tipo");
                    var conta = Confere(p("chave"), p("senha"), tipo);
                    string token = Guid.NewGuid().ToString("N");
                    tokens[token] = conta;
                    saidas["cripto"] = token;
                    break;
                }
                case "GetDestinatarios":
                {
                    var conta = Login(p("cripto"), p("chave"), null, p("tipo"));
                    bool cliente = conta.Tipo == "C";
                    var lista = parcerias.Where(x => Igual(cliente ? x.Cliente : x.Usuario, conta.Chave)).Select(x =>
                    {
                        var parceiro = contas[cliente ? x.Usuario : x.Cliente];
                        return new Response
                        {
                            Chave = parceiro.Chave, Senha = "", Nome = parceiro.Nome, TipoConversao = 'N', TipoCliente = parceiro.Tipo[0],
                            cdOrigem = x.Origem, idMetodo = x.IdMetodo, NmMetodo = x.NmMetodo, cdMetodoExtensao = x.Extensoes, idExisteCfgControle = x.Controle,
                        };
                    }).ToList();
                    saidas["listajson"] = JsonConvert.SerializeObject(lista);
                    break;
                }
                case "EnviaArquivoConverte":
                {
                    var conta = Login(p("cripto"), null, null, null);
                    string cliente = p("cliente"), usuario = p("usuario");
                    string destino = Igual(conta.Chave, cliente) ? usuario : Igual(conta.Chave, usuario) ? cliente : null;
                    if (destino == null)
                        throw new ErroServico(7, "A chave " + conta.Chave + " não é cliente nem usuário do arquivo");
                    if (!parcerias.Any(x => Igual(x.Cliente, cliente) && Igual(x.Usuario, usuario) || Igual(x.Cliente, usuario) && Igual(x.Usuario, cliente)))
                        throw new ErroServico(8, "Não há parceria entre " + cliente + " e " + usuario);
                    int.TryParse(p("metodo"), out int metodo);
                    arquivos.Add(new Arquivo
                    {
                        Id = arquivos.Count + 1, Remetente = conta.Chave, Destino = contas.TryGetValue(destino, out var d) ? d.Chave : destino,
                        Cliente = cliente, Usuario = usuario, Nome = p("nome"), Servico = p("servico"), Encode = p("encode"), Metodo = metodo,
                        Data = Agora(), Bytes = Convert.FromBase64String(p("textoCompress")),
                    });
                    break;
                }
                case "RecebeListaArquivoJSON_V2":
                {
                    // Without datainicio: the files not yet received; with it: all in the period.
                    var conta = Login(p("cripto"), p("chave"), p("senha"), p("tipo"));
                    var q = Lista(conta, p("chaveorig"), int.Parse(p("metodo")), p("datainicio"), p("datafim"));
                    if (p("datainicio") == "") q = q.Where(a => a.Recebido == DateTime.MinValue);
                    saidas["listaJSON"] = Json(q);
                    break;
                }
                case "RecebeListaArquivoJSONselecao":
                {
                    var conta = Login(p("cripto"), p("chave"), p("senha"), p("tipo"));
                    saidas["listaJSON"] = Json(Lista(conta, p("usucom"), int.Parse(p("metodo")), p("datainicio"), p("datafim")));
                    break;
                }
                case "RecebeArquivoCompressV2":
                {
                    var a = ArquivoDe(Login(p("cripto"), null, null, null), p("id_arquivo"));
                    saidas["strEncode"] = a.Encode;
                    saidas["textoCompress"] = a.Bytes;
                    break;
                }
                case "AtualizaUltimoAcesso_V2":
                {
                    var a = ArquivoDe(Login(p("cripto"), null, null, p("tipo")), p("idarqcom"));
                    if (a.Recebido == DateTime.MinValue) a.Recebido = Agora();
                    break;
                }
                case "VerificaAtualizaVersao":
                    Login(p("cripto"), null, null, p("tipo"));
                    saidas["versaoatual"] = versao;
                    break;
            }
        }

        static bool Igual(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        static DateTime Agora()
        {
            var agora = DateTime.Now;
            return agora.AddTicks(-(agora.Ticks % TimeSpan.TicksPerSecond));
        }

        // Checks key, and password and type when given.
        static Conta Confere(string chave, string senha, string tipo)
        {
            if (!contas.TryGetValue(chave, out var conta)) throw new ErroServico(1, "Chave não cadastrada: " + chave);
            if (senha != null && senha != conta.Senha) throw new ErroServico(2, "Senha inválida para a chave " + conta.Chave);
            if (tipo != null && !Igual(tipo.Trim(), conta.Tipo)) throw new ErroServico(3, "Tipo de instalação inválido para a chave " + conta.Chave);
            return conta;
        }

        // The token's account, checked against the key, password and type the call carries.
        static Conta Login(string cripto, string chave, string senha, string tipo)
        {
            if (!tokens.TryGetValue(cripto, out var conta)) throw new ErroServico(4, "Token inválido");
            if (Confere(chave ?? conta.Chave, senha, tipo) != conta) throw new ErroServico(4, "Token não pertence à chave " + chave);
            return conta;
        }

        static Arquivo ArquivoDe(Conta conta, string id)
        {
            var a = arquivos.FirstOrDefault(x => x.Id.ToString() == id.Trim() && x.Destino == conta.Chave);
            if (a == null) throw new ErroServico(5, "Arquivo " + id + " não encontrado para a chave " + conta.Chave);
            return a;
        }

        // Files that remetente sent to conta under metodo, within the period (an empty bound is open).
        static IEnumerable<Arquivo> Lista(Conta conta, string remetente, int metodo, string inicio, string fim)
        {
            DateTime de = Data(inicio, false) ?? DateTime.MinValue, ate = Data(fim, true) ?? DateTime.MaxValue;
            return arquivos.Where(a => a.Destino == conta.Chave && Igual(a.Remetente, remetente) && a.Metodo == metodo && a.Data >= de && a.Data <= ate);
        }

        static DateTime? Data(string texto, bool fim)
        {
            if (texto.Trim() == "") return null;
            string[] comHora = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss", "dd/MM/yyyy HH:mm:ss" }, semHora = { "yyyy-MM-dd", "dd/MM/yyyy" };
            if (DateTime.TryParseExact(texto.Trim(), comHora, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d)) return d;
            // A date without time, as an upper bound, takes in the whole day.
            if (DateTime.TryParseExact(texto.Trim(), semHora, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return fim ? d.AddDays(1).AddTicks(-1) : d;
            throw new ErroServico(6, "Data inválida: " + texto);
        }

        static string Json(IEnumerable<Arquivo> lista) => JsonConvert.SerializeObject(lista.OrderBy(a => a.Id).Select(a => new ArqcomInfo
        {
            idArqcom = a.Id, cdCliente = a.Cliente, cdUsucom = a.Usuario, cdServico = a.Servico, cdEncode = a.Encode,
            nmArqcom = a.Nome, dtArqcomIncl = a.Data, dtArqcomInativado = a.Recebido, idMetodo = a.Metodo,
        }).ToList());

        static string Erro(int codigo, string mensagem) =>
            new XElement("erro", new XElement("codigo", codigo), new XElement("mensagem", mensagem)).ToString(SaveOptions.DisableFormatting);
    }
}

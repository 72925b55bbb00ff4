using System;
using System.Linq;
using ComunicaCoreSQLite.DAO;
using ComunicaCoreSQLite.Dominio;
using Xunit;

namespace Comunica.Tests
{
    public class DaoTests
    {
        public DaoTests()
        {
            var _ = Instalacao.Pasta;
            Instalacao.Limpa();
        }

        [Fact]
        public void LoginIncluirEObter()
        {
            Login.Incluir(new LoginInfo(0, "CLIENTE1", "abc123", "Cliente Um", "C"));
            var l = Login.GetLoginPeloChave("CLIENTE1");
            Assert.Equal("Cliente Um", l.Nome);
            Log.Incluir(new LogInfo(0, l.Id, DateTime.Now, "ENVIO", "U1", "a.xml", "TRAN", "", ""));
            Assert.Single(Log.ObterListaDeLogs(l.Id, "TRAN", DateTime.Today, DateTime.Today.AddDays(1).AddSeconds(-1)));
        }
    }
}

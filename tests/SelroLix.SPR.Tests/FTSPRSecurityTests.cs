using SelroLix.SPR;
using Xunit;

namespace SelroLix.SPR.Tests
{
    [Collection("spr")]
    public class FTSPRSecurityTests
    {
        private const string Certificate = "-----BEGIN CERTIFICATE-----\nMIIB\n-----END CERTIFICATE-----\n";
        private const string PrivateKey = "-----BEGIN PRIVATE KEY-----\nMIIE\n-----END PRIVATE KEY-----\n";
        private const string RevocationList = "-----BEGIN X509 CRL-----\nMIIC\n-----END X509 CRL-----\n";

        private readonly SprFixture spr;

        public FTSPRSecurityTests(SprFixture fixture)
        {
            spr = fixture;
            spr.Reset();
        }

        [Fact]
        public void ClientSettings()
        {
            string cert = spr.File("client.pem", Certificate);
            string key = spr.File("client.key", PrivateKey);
            string trusted = spr.File("trusted.pem", Certificate);

            FTSPRSecurity security = new FTSPRSecurity();
            security.AuthorityCertPath = cert;
            security.AuthorityPrivateKeyPath = key;
            security.EnableAuthorityCert = true;
            security.AuthenticationCertPath = trusted;
            security.EnableAuthenticationCert = true;

            FTSPRSecurity read = new FTSPRSecurity();
            Assert.Equal(cert, read.AuthorityCertPath);
            Assert.Equal(key, read.AuthorityPrivateKeyPath);
            Assert.True(read.EnableAuthorityCert);
            Assert.Equal(trusted, read.AuthenticationCertPath);
            Assert.True(read.EnableAuthenticationCert);
        }

        [Fact]
        public void ARefusedClientWriteIsReadBackAsTheServiceHasIt()
        {
            FTSPRSecurity security = new FTSPRSecurity();
            security.AuthorityCertPath = spr.File("key-as-cert.pem", PrivateKey);

            FTSPRException e = Assert.Throws<FTSPRException>(() => security.EnableAuthorityCert = true);
            Assert.Equal(FTSPRErrorCode.ftsprErrorSslClnInvalidCertFile, e.ErrorCode);
            Assert.False(security.EnableAuthorityCert);
        }

        [Fact]
        public void ServerSettings()
        {
            string cert = spr.File("server.pem", Certificate);
            string key = spr.File("server.key", PrivateKey);
            string chain = spr.File("chain.pem", Certificate);
            string clients = spr.File("clients.pem", Certificate);
            string revoked = spr.File("revoked.crl", RevocationList);

            FTSPRSecurity security = new FTSPRSecurity();
            security.SrvAuthorityCertPath = cert;
            security.SrvAuthorityPrivateKeyPath = key;
            security.SrvAuthorityChainCertPath = chain;
            security.SrvAuthenticationCertListPath = clients;
            security.SrvClientRevocationListPath = revoked;
            security.EnableSrvAuthorityCert = true;
            security.EnableSrvCertAuthorityChain = true;
            security.EnableSrvClientAuthenticationCert = true;
            security.EnableSrvClientRevocationCert = true;

            FTSPRSecurity read = new FTSPRSecurity();
            Assert.True(read.EnableSrvAuthorityCert && read.EnableSrvCertAuthorityChain);
            Assert.True(read.EnableSrvClientAuthenticationCert && read.EnableSrvClientRevocationCert);
            Assert.Equal(cert, read.SrvAuthorityCertPath);
            Assert.Equal(key, read.SrvAuthorityPrivateKeyPath);
            Assert.Equal(chain, read.SrvAuthorityChainCertPath);
            Assert.Equal(clients, read.SrvAuthenticationCertListPath);
            Assert.Equal(revoked, read.SrvClientRevocationListPath);
        }

        [Fact]
        public void AMissingChainFileIsRefusedOnlyWithTheAuthorityCertOn()
        {
            FTSPRSecurity security = new FTSPRSecurity();
            security.SrvAuthorityChainCertPath = spr.Folder + "/missing-chain.pem";
            security.EnableSrvCertAuthorityChain = true;
            Assert.True(new FTSPRSecurity().EnableSrvCertAuthorityChain);

            security.SrvAuthorityCertPath = spr.File("server.pem", Certificate);
            security.SrvAuthorityPrivateKeyPath = spr.File("server.key", PrivateKey);
            FTSPRException e = Assert.Throws<FTSPRException>(() => security.EnableSrvAuthorityCert = true);
            Assert.Equal(FTSPRErrorCode.ftsprErrorSslSrvCertChainFileNotFound, e.ErrorCode);
            Assert.False(new FTSPRSecurity().EnableSrvAuthorityCert);
        }

        [Fact]
        public void ForceResetSSLAppliesServerSettingsOverPortsWithSSL()
        {
            FTSPRPort port = new FTSPRPort();
            port.PortNo = 5;
            port.RemoteAddress = "";
            port.TcpPort = 4001;
            port.Server = true;
            port.UseSSL = true;
            spr.Control.SetVirtualEx(ref port);

            FTSPRSecurity security = new FTSPRSecurity();
            FTSPRException e = Assert.Throws<FTSPRException>(() => security.SrvAuthorityCertPath = "/srv/server.pem");
            Assert.Equal(FTSPRErrorCode.ftsprErrorSslSrvForceResetting, e.ErrorCode);

            security.ForceResetSSL = true;
            security.SrvAuthorityCertPath = "/srv/server.pem";
            Assert.Equal("/srv/server.pem", new FTSPRSecurity().SrvAuthorityCertPath);
        }
    }
}

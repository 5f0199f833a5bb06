using System;
using System.IO;
using SelroLix.SPR;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelroLix.SPR.Tests
{
    /// <summary>
    /// The FTSPRControl that holds the API's registration is shared by every test; one that
    /// disposes it puts the next here. Reset brings the stand-in's state, one per process, back
    /// to where a test starts.
    /// </summary>
    public class SprFixture : IDisposable
    {
        public FTSPRControl Control;
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "spr-tests-" + Guid.NewGuid().ToString("N"));

        public SprFixture()
        {
            Environment.SetEnvironmentVariable("FTSPR_PHYSICAL_PORTS", "1,2");
            Control = new FTSPRControl();
            Directory.CreateDirectory(Folder);
        }

        public string File(string name, string text)
        {
            string path = Path.Combine(Folder, name);
            System.IO.File.WriteAllText(path, text);
            return path;
        }

        public void Reset()
        {
            Control.RemoveAll();
            uint count = Control.EnumPhysical();
            for (uint i = 0; i < count; i++)
            {
                FTSPRPhysicalPortInfo info = new FTSPRPhysicalPortInfo();
                Control.GetPhysicalInfo(Control.GetPhysical(i), ref info);
                if (info.UsePhysicalPort)
                    Control.RemovePort(info.Port.PortNo);
            }
            Control.Enable(true);

            FTSPRSecurity security = new FTSPRSecurity();
            security.EnableAuthorityCert = false;
            security.EnableAuthenticationCert = false;
            security.AuthorityCertPath = "";
            security.AuthorityPrivateKeyPath = "";
            security.AuthenticationCertPath = "";
            security.EnableSrvAuthorityCert = false;
            security.EnableSrvCertAuthorityChain = false;
            security.EnableSrvClientAuthenticationCert = false;
            security.EnableSrvClientRevocationCert = false;
            security.SrvAuthorityCertPath = "";
            security.SrvAuthorityPrivateKeyPath = "";
            security.SrvAuthorityChainCertPath = "";
            security.SrvAuthenticationCertListPath = "";
            security.SrvClientRevocationListPath = "";
        }

        public void Dispose()
        {
            Control.Dispose();
            Directory.Delete(Folder, true);
        }
    }

    [CollectionDefinition("spr")]
    public class SprCollection : ICollectionFixture<SprFixture>
    {
    }
}

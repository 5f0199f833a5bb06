namespace SprExample
{
    using System;
    using SelroLix.SPR;

    /// <summary>
    /// Shows what a caller does with FTSPRControl: reads the program and licence information,
    /// shares a physical port, makes a client and a server virtual port, lists and removes them.
    /// Usage: SprExample [port number] [remote host] [TCP port]
    /// </summary>
    class Program
    {
        static int events;

        static void Main(string[] args)
        {
            uint portNo = args.Length > 0 ? uint.Parse(args[0]) : 10;
            string host = args.Length > 1 ? args[1] : "localhost";
            ushort tcpPort = args.Length > 2 ? ushort.Parse(args[2]) : (ushort)4000;

            // Dispose the control as a form's container does.
            using (FTSPRControl spr = new FTSPRControl())
            {
                spr.OnGeneral += delegate { events++; };

                Console.WriteLine("Version:              " + spr.Version);
                Console.WriteLine("API version:          " + spr.ApiVersion);
                Console.WriteLine("Required API version: " + spr.RequiredApiVersion);
                Console.WriteLine("License type:         " + spr.LicenseType);
                Console.WriteLine("Number of licenses:   " + spr.NumberOfLicenses);
                Console.WriteLine("Number of ports:      " + spr.NumberOfPorts);
                Console.WriteLine("Licensed user:        " + spr.LicensedUser);
                Console.WriteLine("Licensed company:     " + spr.LicensedCompany);
                Console.WriteLine("Expiration date:      " + spr.ExpirationDate);

                uint physical = spr.EnumPhysical();
                Console.WriteLine("Physical ports: " + physical);
                for (uint i = 0; i < physical; i++)
                {
                    Console.WriteLine("  COM" + spr.GetPhysical(i));
                }
                if (physical > 0)
                {
                    Try(() => spr.SetPhysicalSrv(spr.GetPhysical(0), 19200, FTSPRProtocol.ftsprProtoRfc2217));
                }

                Try(() => spr.SetVirtual(portNo, host, tcpPort, FTSPRProtocol.ftsprProtoRaw));
                Try(() => spr.SetVirtualSrv(portNo + 1, (ushort)(tcpPort + 1), FTSPRProtocol.ftsprProtoRaw));

                uint count = spr.EnumVirtual();
                Console.WriteLine("Virtual ports: " + count);
                for (uint i = 0; i < count; i++)
                {
                    FTSPRPortInfo info = new FTSPRPortInfo();
                    spr.GetVirtualInfo(spr.GetVirtual(i), ref info);
                    Console.WriteLine("  COM" + info.Port.PortNo + " " + info.Port.RemoteAddress + ":" + info.Port.TcpPort
                        + (info.Port.Server ? " server" : " client") + (info.Enabled ? " enabled" : " disabled"));
                }

                spr.RemoveAll();

                Console.WriteLine("OnGeneral events: " + events);
            }
        }

        /// <summary>
        /// Prints the code and message of an FTSPRException that the call throws, and goes on.
        /// </summary>
        static void Try(Action call)
        {
            try
            {
                call();
            }
            catch (FTSPRException e)
            {
                Console.WriteLine("FTSPRException " + e.ErrorCode + ": " + e.ErrorMessage);
            }
        }
    }
}

/*
 * Runs CInterface.Initialize twice in a fresh AppDomain, where the LabVIEW assembly is not yet
 * loaded. It then checks that the assembly came from the given folder and that only one
 * DomainAgent.Init line was printed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace DNCInterface.Tests
{
    public class CInterfaceTests
    {
        // Runs the host's part in a domain of its own, where NationalInstruments.LabVIEW is not yet loaded.
        public class Host : MarshalByRefObject
        {
            public String[] InitializeTwice(String folder)
            {
                StringWriter written = new StringWriter();
                // Redirects console output within this domain only, capturing what
                // DomainAgent.Init prints.
                Console.SetOut(written);
                CInterface.Initialize(folder);
                CInterface.Initialize(folder);
                // Single throws unless exactly one assembly by that name is loaded here.
                Assembly host = AppDomain.CurrentDomain.GetAssemblies().Single(a => a.GetName().Name == "NationalInstruments.LabVIEW");
                return new[] { host.Location, written.ToString() };
            }
        }

        [Fact]
        public void InitializeLoadsTheHostAssemblyFromItsFolderAndMakesOneAgent()
        {
            // Reusing the current setup lets the new domain find this test assembly to create Host
            // from.
            AppDomain domain = AppDomain.CreateDomain("host", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                Host host = (Host)domain.CreateInstanceAndUnwrap(typeof(Host).Assembly.FullName, typeof(Host).FullName);
                String[] seen = host.InitializeTwice(CInterfaceAssemblyResolverTests.StandIn);
                Assert.Equal(CInterfaceAssemblyResolverTests.HostFile, seen[0]);
                String[] lines = seen[1].Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Single(lines);
                Assert.Matches(@"^DomainAgent\.Init: id \d+, leads to this agent True, flag True$", lines[0]);
            }
            finally
            {
                // Unloading discards the domain along with the LabVIEW assembly it loaded.
                AppDomain.Unload(domain);
            }
        }
    }
}

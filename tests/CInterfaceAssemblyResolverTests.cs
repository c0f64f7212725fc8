using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace DNCInterface.Tests
{
    public class CInterfaceAssemblyResolverTests
    {
        // xunit runs a copy of this assembly: the stand-in's folder is found from the original's.
        internal static readonly String StandIn = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "..", "..", "..", "..", "stubs", "NationalInstruments.LabVIEW", "bin"));
        // As the resolver builds it; Mono keeps the backslash in Location.
        internal static readonly String HostFile = StandIn + "\\NationalInstruments.LabVIEW.dll";

        static Assembly Resolve(String folder, String name)
        {
            CInterfaceAssemblyResolver.Path = folder;
            return CInterfaceAssemblyResolver.Resolver(null, new ResolveEventArgs(name));
        }

        [Fact]
        public void ResolverAnswersOnlyForTheHostAssemblyInItsFolder()
        {
            Assembly found = Resolve(StandIn, "  NATIONALINSTRUMENTS.LabVIEW, Version=1.0.0.0, Culture=neutral  ");
            Assert.Equal("NationalInstruments.LabVIEW", found.GetName().Name);
            Assert.Equal(HostFile, found.Location);
            Assert.Null(Resolve(StandIn, "System.Xml"));
            Assert.Null(Resolve(Path.Combine(StandIn, "missing"), "NationalInstruments.LabVIEW"));
        }
    }
}

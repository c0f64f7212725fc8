using System;

namespace DNCInterface
{
    /// <summary>
    /// What the host calls, with the folder that holds NationalInstruments.LabVIEW.dll. No type of
    /// that assembly is named here: the runtime asks for it only when DefaultDomainAgent.Initialize
    /// is compiled, after the resolver is in place.
    /// </summary>
    public static class CInterface
    {
        public static void Initialize(String path)
        {
            CInterfaceAssemblyResolver.Path = path;
            AppDomain.CurrentDomain.AssemblyResolve += CInterfaceAssemblyResolver.Resolver;
            DefaultDomainAgent.Initialize();
        }
    }
}

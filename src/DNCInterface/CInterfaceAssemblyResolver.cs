/*
 * Resolves assembly loads the runtime could not satisfy: once Path names a folder, any request
 * whose name begins with nationalinstruments.labview, in any case, loads the DLL from that folder,
 * and every other request or load error returns null.
 */
using System;
using System.Reflection;


namespace DNCInterface
{
    internal sealed class CInterfaceAssemblyResolver
    {
        private static String m_path;
        public static String Path
        {
            set
            {
                // Path "lib" is stored as "lib\NationalInstruments.LabVIEW.dll".
                m_path = value + "\\NationalInstruments.LabVIEW.dll";
            }
            get
            {
                return m_path;
            }
        }

        private static AssemblyName m_assemblyName;

        public static Assembly Resolver(object sender, ResolveEventArgs args)
        {
            String assemblyName;
            Assembly requestedAssembly = null;


            try
            {
                assemblyName = args.Name;
                if (assemblyName != null && assemblyName.Length > 0)
                {
                    assemblyName = assemblyName.Trim();
                    // Comparing only the prefix length lets full display names, with version and
                    // culture, still match.
                    if (string.Compare(assemblyName.ToLower(), 0, "nationalinstruments.labview", 0, "nationalinstruments.labview".Length) == 0)
                    {
                        requestedAssembly = System.Reflection.Assembly.LoadFrom(m_path);
                    }
                }
            }
            catch (Exception)
            {
                requestedAssembly = null;
            }

            return requestedAssembly;
        }
    }
}

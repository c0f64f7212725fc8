/*
 * Supplies assembly-resolve handling that loads the LabVIEW interop library from a directory set
 * through Path. Requests whose name starts with that library's name load the file, while other
 * requests and failed loads return null.
 */
using System;
using System.IO;
using System.Reflection;

namespace DNCCSharp {
    internal sealed class CInterfaceAssemblyResolver {
        private static String m_path;
        private static AssemblyName m_assemblyName;
        public static String Path {
            set {
                m_path = value + "\\NationalInstruments.LabVIEW.dll";
            }
            get {
                return m_path;
            }
        }

        public static Assembly Resolver(Object sender, ResolveEventArgs args) {
            Assembly loadedAsm = null;
            try {
                String name;
                name = args.Name;

                if (name != null && name.Length > 0) {
                    name = name.Trim();
                    // The match is a case-insensitive prefix, so full names with version and
                    // culture suffixes also match.
                    if (0 == String.Compare(name.ToLower(), 0, "nationalinstruments.labview", 0, ("nationalinstruments.labview").Length)) {
                        loadedAsm = Assembly.LoadFrom(CInterfaceAssemblyResolver.m_path);
                    }
                }
            }
            catch (Exception ) {
                loadedAsm = null;
            }
            return loadedAsm;
        }
    }
}

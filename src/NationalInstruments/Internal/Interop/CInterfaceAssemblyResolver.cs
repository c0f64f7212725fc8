/*
 * Answers AppDomain assembly-resolve requests for NationalInstruments.LabVIEW by loading that DLL
 * from a folder the host names. Path must be set first, since Resolver loads the file Path stores,
 * and any failure yields null so the runtime reports the load as failed.
 */
using System;
using System.Reflection;

namespace NationalInstruments.Internal.Interop
{
    internal sealed class CInterfaceAssemblyResolver
    {
        private static string m_path;
        private static AssemblyName m_assemblyName;

        public static string Path
        {
            get
            {
                return m_path;
            }
            set
            {
                // Given C:\x, this stores C:\x\NationalInstruments.LabVIEW.dll, and the getter
                // returns that file path rather than the folder.
                m_path = value + @"\" + "NationalInstruments.LabVIEW.dll";
            }
        }

        public static Assembly Resolver(object sender, ResolveEventArgs args)
        {
        #region "Pre-Initalized Variables"
            string fullName;
            Assembly retAssembly = null;
        #endregion
            try
            {
                fullName = args.Name;
                if (!object.ReferenceEquals(fullName, null) && fullName.Length != 0)
                {
                    fullName = fullName.Trim();
                    if (string.Compare(fullName.ToLowerInvariant(), 0, "nationalinstruments.labview", 0, "nationalinstruments.labview".Length) == 0)
                    {
                        retAssembly = Assembly.LoadFrom(CInterfaceAssemblyResolver.m_path);
                    }
                }
            }
            catch (Exception)
            {
                retAssembly = null;
            }
            return retAssembly;
        }
    }
}

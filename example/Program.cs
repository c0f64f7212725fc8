using System;

namespace Example
{
    /// <summary>
    /// Plays the native host: hands DNCInterface the folder that holds NationalInstruments.LabVIEW.dll.
    /// </summary>
    class Program
    {
        static void Main(String[] args)
        {
            DNCInterface.CInterface.Initialize(args[0]);
        }
    }
}

// Stand-in for NationalInstruments.LabVIEW.dll, the host program's own assembly, which is not here:
// only the members that DNCInterface calls. An ObjectId is a GCHandle's pointer, so it leads back
// to its object; DomainAgent.Init prints what it was handed.
using System;
using System.Runtime.InteropServices;

namespace NationalInstruments.LabVIEW
{
    public class ObjectId
    {
        internal GCHandle m_handle;

        public ObjectId(Object target)
        {
            m_handle = GCHandle.Alloc(target);
        }

        public ObjectId(IntPtr id)
        {
            m_handle = GCHandle.FromIntPtr(id);
        }

        public IntPtr ToIntPtr()
        {
            return GCHandle.ToIntPtr(m_handle);
        }
    }

    public class DomainAgent
    {
        public void Init(ObjectId id, bool flag)
        {
            Console.WriteLine("DomainAgent.Init: id {0}, leads to this agent {1}, flag {2}",
                id.ToIntPtr(), Object.ReferenceEquals(id.m_handle.Target, this), flag);
        }
    }
}

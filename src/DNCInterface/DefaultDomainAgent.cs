/*
 * Creates and initializes a single domain agent, keeping its identifier in static state so later
 * calls do nothing.
 */
using System;
using NationalInstruments.LabVIEW;

namespace DNCInterface
{
    class DefaultDomainAgent
    {
        static IntPtr m_agentId;

        private DefaultDomainAgent()
        {
        }

        public static void Initialize()
        {
            if (m_agentId == IntPtr.Zero)
            {
                NationalInstruments.LabVIEW.DomainAgent agent = new NationalInstruments.LabVIEW.DomainAgent();
                m_agentId = new NationalInstruments.LabVIEW.ObjectId(agent).ToIntPtr();
                // Init receives an identifier rebuilt from the stored pointer, matching the value
                // kept in the field.
                NationalInstruments.LabVIEW.ObjectId id = new NationalInstruments.LabVIEW.ObjectId(m_agentId);
                agent.Init(id, true);
            }
        }
    }
}

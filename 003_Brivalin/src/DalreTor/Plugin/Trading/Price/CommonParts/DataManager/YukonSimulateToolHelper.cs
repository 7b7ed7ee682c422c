/*
 * Lazily loads a simulate-tool implementation from PboxSimulateTool.dll by reflection and hands
 * out one shared IDalretorSimulateTool through Instance, using double-checked locking on a private
 * lock object.
 */
using System;
using System.Reflection;

namespace Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager
{
    public class DalretorSimulateToolHelper
    {
        private DalretorSimulateToolHelper()
        {

        }

        private static IDalretorSimulateTool m_instance;
        public static IDalretorSimulateTool Instance
        {
            get
            {
                // The outer null check skips the lock once the instance exists; the inner one
                // stops two threads that both passed the first check from loading it twice.
                if (m_instance == null)
                {
                    lock (o)
                    {
                        if (m_instance == null)
                        {
                            m_instance = createPboxSimulateToolClient();
                        }
                    }
                }
                return m_instance;
            }
        }
        private static object o = new object();

        private static IDalretorSimulateTool createPboxSimulateToolClient()
        {
            IDalretorSimulateTool ins = null;

            try
            {
                string plugin = @"./Plugin/PboxSimulateTool.dll";
                plugin = @"PboxSimulateTool.dll";

                // LoadFrom resolves this relative name against the current working directory,
                // which need not be the executable's folder.
                Assembly asm = Assembly.LoadFrom(plugin);

                // The type name is matched ignoring case; a type that does not implement
                // IDalretorSimulateTool yields null without an exception.
                ins = asm.CreateInstance("PboxSimulateTool.PboxSimulateToolClient", true) as IDalretorSimulateTool;
            }
            catch (Exception ex)
            {
                // Load or creation failures are only printed and null is returned; Instance then
                // stays null, so the next access tries to load again.
                Console.WriteLine(ex.Message);
            }

            return ins;
        }
    }
}

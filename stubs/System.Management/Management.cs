/*
 * Stand-in for WMI (System.Management), which this machine lacks and Mono does not implement.
 * Only the members SymGraph calls are here. Win32_Processor has one instance whose ProcessorId is
 * built as WMI builds it, from the processor's CPUID signature and feature flags (EDX then EAX of
 * leaf 1, in hexadecimal), here read from /proc/cpuinfo. Any other class has no instances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementClass
    {
        private readonly string m_ClassName;

        public ManagementClass(string path)
        {
            m_ClassName = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            List<ManagementObject> instances = new List<ManagementObject>();
            if (m_ClassName == "Win32_Processor" && File.Exists("/proc/cpuinfo"))
            {
                ManagementObject processor = new ManagementObject();
                processor.Properties["ProcessorId"] = CpuInfo.ReadProcessorId("/proc/cpuinfo");
                instances.Add(processor);
            }
            return new ManagementObjectCollection(instances);
        }
    }

    public class ManagementObject : IDisposable
    {
        internal readonly Dictionary<string, object> Properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get
            {
                object value;
                return Properties.TryGetValue(propertyName, out value) ? value : null;
            }
            set { Properties[propertyName] = value; }
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> m_Objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            m_Objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return m_Objects.GetEnumerator();
        }
    }

    internal static class CpuInfo
    {
        // /proc/cpuinfo flag names of CPUID leaf 1 EDX, by bit.
        private static readonly string[] EdxFlags =
        {
            "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", null, "sep",
            "mtrr", "pge", "mca", "cmov", "pat", "pse36", "pn", "clflush", null, "dts", "acpi", "mmx",
            "fxsr", "sse", "sse2", "ss", "ht", "tm", "ia64", "pbe"
        };

        /// <summary>
        /// Returns null when the file names no processor family (not an x86 processor).
        /// </summary>
        internal static string ReadProcessorId(string path)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.Trim() == "")
                {
                    break; // first processor only
                }
                int colon = line.IndexOf(':');
                if (colon > 0)
                {
                    fields[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                }
            }
            string text;
            if (!fields.TryGetValue("cpu family", out text))
            {
                return null;
            }
            int family = Convert.ToInt32(text);
            int model = fields.TryGetValue("model", out text) ? Convert.ToInt32(text) : 0;
            int stepping = fields.TryGetValue("stepping", out text) ? Convert.ToInt32(text) : 0;

            uint eax = (uint)(stepping & 0xF) | (uint)((model & 0xF) << 4);
            if (family > 15)
            {
                eax |= (uint)(0xF << 8) | (uint)((family - 15) << 20);
            }
            else
            {
                eax |= (uint)(family << 8);
            }
            eax |= (uint)((model >> 4) << 16);

            uint edx = 0;
            List<string> flags = new List<string>((fields.TryGetValue("flags", out text) ? text : "").Split(' '));
            for (int bit = 0; bit < EdxFlags.Length; bit++)
            {
                if (EdxFlags[bit] != null && flags.Contains(EdxFlags[bit]))
                {
                    edx |= 1u << bit;
                }
            }
            return edx.ToString("X8") + eax.ToString("X8");
        }
    }
}

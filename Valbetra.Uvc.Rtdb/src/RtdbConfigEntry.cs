/*
 * Describes one parameter: its name, type tag, access mode, upper and lower limits, and default.
 * Every field is set once by the constructor and exposed only through getters. The limits share
 * one type, and the default may use another. The float, int and uint entries here use the same
 * type for both. ToString prints all six fields on one line.
 */
using System;

namespace Valbetra.Uvc.Rtdb
{
    public class RtdbConfigEntry<TLimit, TDef> : IRtdbConfigEntry
    {
        private readonly ParameterNames parameter;

        private readonly ParameterTypes type;

        private readonly TLimit max;

        private readonly TLimit min;

        private readonly TDef def;

        private readonly ParameterAccess access;

        public ParameterNames Parameter
        {
            get { return parameter; }
        }

        public ParameterTypes Type
        {
            get { return type; }
        }

        public ParameterAccess Access
        {
            get { return access; }
        }

        public TLimit Max
        {
            get { return max; }
        }

        public TLimit Min
        {
            get { return min; }
        }

        public TDef Def
        {
            get { return def; }
        }

        /// <summary>
        /// Values are stored exactly as passed. Nothing checks that min is not above max, that def
        /// lies between them, or that the type tag matches TLimit.
        /// </summary>
        public RtdbConfigEntry(
            ParameterNames parameter,
            ParameterTypes type,
            TLimit max,
            TLimit min,
            TDef def,
            ParameterAccess access)
        {
            this.parameter = parameter;
            this.type = type;
            this.max = max;
            this.min = min;
            this.def = def;
            this.access = access;
        }

        public override string ToString()
        {
            // For example, max 10, min 0 and default 5 produce "...; Max 10; Min 0; Default 5;
            // ..." with the enum names filled in around them.
            return String.Format("Param {0}; Type {1}; Max {2}; Min {3}; Default {4}; Access {5}",
                parameter, type, max, min, def, access);
        }
    }
}

/*
 * Adapts one or more IRtdbRow sources into a single value with a Changed event. The base
 * subscribes to every row it is given. When any row fires, the subclass's OnChanged override
 * recomputes its cached value and then calls base.OnChanged, which raises Changed, so listeners
 * always read the new value. Value returns whatever GetValue gives.
 */
using System;
using Valbetra.Uvc.Rtdb;

namespace Valbetra.Uvc.Mobile.Model
{
    public abstract class RtdbDataHandler : IRtdbDataHandler
    {
        /// <summary>
        /// The subscriptions are made once here and never removed in these classes.
        /// </summary>
        protected RtdbDataHandler(params IRtdbRow[] rows)
        {
            foreach (var rtdbRow in rows)
            {
                rtdbRow.Changed += OnChanged;
            }
        }

        public object Value => GetValue();

        protected abstract object GetValue();

        public event Action Changed;

        protected virtual void OnChanged(IRtdbRow sender)
        {
            RaiseChanged();
        }

        private void RaiseChanged()
        {
            // Copying the delegate to a local avoids invoking null if the last listener
            // unsubscribes between the check and the call.
            var changed = Changed;
            if (changed != null)
            {
                changed();
            }
        }
    }

    public class StringRtdbDataHandler : RtdbDataHandler
    {
        private readonly uint[] buffer;
        private readonly UIntRtdbRow[] rawChars;

        /// <summary>
        /// Hides the base object Value with a typed one; both read the same val.
        /// </summary>
        public string Value => val;

        /// <summary>
        /// Rebuilds the whole string on any row change: each raw row's Data is copied into buffer
        /// in order, then decoded by RtdbDataConverter.ToUtf8String.
        /// </summary>
        protected override void OnChanged(IRtdbRow sender)
        {
            for (int i = 0; i < buffer.Length; i++)
            {
                buffer[i] = rawChars[i].Data;
            }

            val = RtdbDataConverter.ToUtf8String(buffer);

            base.OnChanged(sender);
        }

        protected override object GetValue()
        {
            return val;
        }


        private string val;
    }

    public class SwitchAorBRtdbDataHandler : RtdbDataHandler
    {
        private readonly UIntRtdbRow left;
        private readonly UIntRtdbRow right;


        public SwitchAorBRtdbDataHandler(UIntRtdbRow halLeft, UIntRtdbRow halRight)
            : base(halLeft, halRight)
        {
            left = halLeft;
            right = halRight;
        }

        public SwicthAorBState Value => val;

        public bool Left { get; private set; }
        public bool Right { get; private set; }


        /// <summary>
        /// Both rows are read whichever one fired. A nonzero left gives PositionB, and a nonzero
        /// right gives PositionA. Both set combine the flags, and neither gives None.
        /// </summary>
        protected override void OnChanged(IRtdbRow sender)
        {
            Left = left.Data != 0;
            Right = right.Data != 0;

            var state = SwicthAorBState.None;

            if (Left) state |= SwicthAorBState.PositionB;

            if (Right) state |= SwicthAorBState.PositionA;

            val = state;

            base.OnChanged(sender);
        }

        protected override object GetValue()
        {
            return val;
        }

        private SwicthAorBState val;
    }

    public class UIntRtdbDataHandler : RtdbDataHandler
    {
        public UIntRtdbDataHandler(UIntRtdbRow row)
            : base(row)
        { }

        public uint Value => val;

        protected override void OnChanged(IRtdbRow sender)
        {
            // Takes the new Data from the row that fired.
            val = ((UIntRtdbRow) sender).Data;

            base.OnChanged(sender);
        }

        protected override object GetValue()
        {
            return val;
        }

        private uint val;
    }
}

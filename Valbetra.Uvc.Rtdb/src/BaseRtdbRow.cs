/*
 * Holds one typed value for a configured parameter and tells listeners when it is replaced. The
 * config entry is set once, must not be null, and supplies the row's Name. The value starts at the
 * default of TData. SetNewData stores the value as given and then raises the typed Changed
 * delegate first and the untyped IRtdbRow.Changed event second, both passing this row.
 */
using System;

namespace Valbetra.Uvc.Rtdb
{
    public abstract class BaseRtdbRow<TData, TConfigEntry> : IRtdbRow where TData : struct where TConfigEntry : IRtdbConfigEntry
    {
        private readonly TConfigEntry config;

        private TData data;

        public ParameterNames Name
        {
            get { return config.Parameter; }
        }

        /// <summary>
        /// It is raises when current value is changed. For untyped use callback from IRtdbRow<see cref="IRtdbRow.Changed" /> instead.
        /// </summary>
        public Action<BaseRtdbRow<TData, TConfigEntry>> Changed;

        /// <summary>
        /// Backing event for the explicit IRtdbRow.Changed, so untyped subscribers are kept apart
        /// from the public typed delegate.
        /// </summary>
        private event Action<IRtdbRow> interfaceChanged;

        event Action<IRtdbRow> IRtdbRow.Changed
        {
            add { interfaceChanged += value; }
            remove { interfaceChanged -= value; }
        }


        public BaseRtdbRow(TConfigEntry configEntry)
        {
            if (configEntry == null)
                throw new ArgumentNullException("configEntry");

            config = configEntry;
            data = default(TData);
        }

        public TConfigEntry Config
        {
            get { return config; }
        }

        IRtdbConfigEntry IRtdbRow.Config
        {
            get { return config; }
        }

        /// <summary>
        /// Returns the value boxed, so callers can read it without knowing TData.
        /// </summary>
        object IRtdbRow.Data
        {
            get { return data; }
        }

        public TData Data
        {
            get { return data; }
        }

        /// <summary>
        /// Notification fires on every call, even when newData equals the current value.
        /// </summary>
        public void SetNewData(TData newData)
        {
            data = newData;
            RaiseChanged();
        }

        private void RaiseChanged()
        {
            // Copied to a local so that a handler removed between the null check and the call
            // cannot leave a null delegate to invoke.
            var changed = Changed;
            if (changed != null)
                changed(this);

            var untypedChanged = interfaceChanged;
            if (untypedChanged != null)
                untypedChanged(this);
        }
    }
}

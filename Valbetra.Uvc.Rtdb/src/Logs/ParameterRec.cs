/*
 * Base of the typed parameter records. It keeps the parameter name, and each subclass supplies its
 * ParameterTypes tag and its own Value.
 */
namespace Valbetra.Uvc.Rtdb.Logs
{
    /// <summary>
    ///     Abstract class of log record
    /// </summary>
    public abstract class ParameterRec
    {
        private readonly ParameterNames name;

        protected ParameterRec(ParameterNames name)
        {
            this.name = name;
        }

        public ParameterNames Name => this.name;

        public abstract ParameterTypes Type { get; }
    }
}

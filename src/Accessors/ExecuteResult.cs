/*
 * Carries an ExecuteCode and, in the generic form, a result value as well; both are set only by
 * the constructor.
 */
namespace Garretor.Comms.Accessors
{
    public class ExecuteResult
    {
        public ExecuteCode Code { get; }

        public ExecuteResult(ExecuteCode code)
        {
            Code = code;
        }
    }

    public class ExecuteResult<TResult> : ExecuteResult
    {
        public TResult Result { get; }

        public ExecuteResult(ExecuteCode code, TResult result)
            : base(code)
        {
            Result = result;
        }
    }
}

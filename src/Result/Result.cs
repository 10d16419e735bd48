/*
 * Success-or-failure outcome with an optional message. Instances convert implicitly to bool
 * through IsSuccess, so a Result can be tested directly in an if.
 */
using System;

namespace PrideRel.Core.Result
{
    [Serializable]
    public class Result
    {
        /// <summary>
        /// A null result throws here, because the conversion reads IsSuccess on it.
        /// </summary>
        public static implicit operator bool(Result result)
        {
            return result.IsSuccess;
        }
        
        string message;

        public static Result Success()
        {
            return Success(null);
        }

        public static Result Success(string message)
        {
            return new Result
            {
                Status = ResultStatus.Success,
                Message = message
            };
        }

        public static Result Failure(string message)
        {
            return new Result
            {
                Status = ResultStatus.Failure,
                Message = message
            };
        }

        /// <summary>
        /// A bare new Result() counts as success, and so does Success() with its null message.
        /// </summary>
        public Result()
        {
            Status = ResultStatus.Success;
        }

        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        ResultStatus status;
        public ResultStatus Status
        {
            get { return status; }
            set { status = value; }
        }
        public bool IsSuccess
        {
            get
            {
                return (Status == ResultStatus.Success);
            }
        }
    }
}

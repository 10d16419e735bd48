using System;

namespace PrideRel.Core.Result
{
    /// <summary>
    /// Class to handle retuning a Result's Status when making multiple level calls
    /// Use case:  You call a service that calls another serivce etc...  When you know things will normally return
    /// and you aren't sure where the error can occur this method allows you to return whatever value you are trying to get
    /// while also checking the result status
    ///
    /// Make sure you reply on implicit conversion of Result to T to avoid crushing other returns
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [Serializable]
    public class Result<T> : Result
    {
        private T _content;

        /// <summary>
        /// A null Result throws here; a failed Result converts to the default of T, so check Status
        /// first when failure matters.
        /// </summary>
        public static implicit operator T(Result<T> result)
        {
            return result.Content;
        }

        public T Content
        {
            get { return _content; }
            set { _content = value; }
        }

        public static Result<T> Success(T content)
        {
            return new Result<T>
                       {
                           Status = ResultStatus.Success,
                           Content = content,
                       };
        }

        /// <summary>
        /// Success without content leaves Content at the default of T.
        /// </summary>
        public static Result<T> Success()
        {
            return new Result<T> { Status = ResultStatus.Success };
        }

        /// <summary>
        /// Content stays at the default of T on failure.
        /// </summary>
        public static Result<T> Failure(string message)
        {
            return new Result<T> { Status = ResultStatus.Failure, Message = message};
        }

     
    }
}

/*
 * Checks that results convert implicitly to their success flag and, when typed, to their content.
 * Deferred and failed results do not count as success.
 */
using PrideRel.Core.Result;
using Xunit;

namespace PrideRel.Core.Tests
{
    public class ResultTests
    {
        [Fact]
        public void ResultsConvertToTheirStatusAndContent()
        {
            Assert.True(Result.Result.Success("done"));
            Assert.False(Result.Result.Failure("no"));
            Assert.Equal(ResultStatus.Failure, Result.Result.Failure("no").Status);
            Assert.Equal("no", Result.Result.Failure("no").Message);
            Assert.False(new Result.Result { Status = ResultStatus.Deferred }.IsSuccess);

            int content = Result<int>.Success(5);
            Assert.Equal(5, content);
            Assert.True(Result<int>.Success());
            var failure = Result<string>.Failure("missing");
            Assert.False(failure.IsSuccess);
            // A typed failure leaves its content at the type's default, which is null for a
            // string.
            Assert.Null(failure.Content);
        }
    }
}

/*
 * Feeds YpXmlParser four kinds of reply body (a fail reply, one without stat, malformed XML and
 * plain text) and checks the response each one yields.
 */
using Open.Yp.Parser;
using Open.Yp.Response;
using Xunit;

namespace Open.Yp.Tests
{
    public class ParserTests
    {
        private readonly YpXmlParser<YpPhotosGetInfoResponse> parser = new YpXmlParser<YpPhotosGetInfoResponse>();

        [Fact]
        public void FailReplyCarriesItsErr()
        {
            var body = "<rsp><stat>fail</stat><err code=\"2\" msg=\"Photo not found\"/></rsp>";
            var response = parser.Parse(body);
            Assert.True(response.IsError);
            Assert.Equal("2", response.Err.Code);
            Assert.Equal("Photo not found", response.Err.Msg);
            // The raw body is kept on the response alongside the parsed error.
            Assert.Equal(body, response.Body);
        }

        [Fact]
        public void ReplyWithoutStatIsError()
        {
            Assert.True(parser.Parse("<rsp><photo id=\"101\"/></rsp>").IsError);
        }

        [Fact]
        public void UnreadableBodyGivesFailedResponseHoldingIt()
        {
            // The unclosed root makes the XML unreadable, and the parser returns a failed response
            // with a fixed message instead of throwing.
            var response = parser.Parse("<rsp><stat>ok</stat>");
            Assert.True(response.IsError);
            Assert.Equal("反序列化错误", response.Err.Msg);
            Assert.Equal("<rsp><stat>ok</stat>", response.Body);
            Assert.Null(response.Photo);
        }

        [Fact]
        public void BodyWithNoElementGivesNull()
        {
            // Text with no XML element at all gives null rather than a failed response.
            Assert.Null(parser.Parse("Service Unavailable"));
        }
    }
}

using System;
using GarteRex.Interfaces.Cve2;
using GarteRex.Interfaces.Results;
using Xunit;

namespace DocuBoard.Tests.GarteRex
{
    public class ResultAndCve2Tests
    {
        [Fact]
        public void FromResult_CarriesStatusAndMessageButNotTheError()
        {
            var failed = Result.FromException(new InvalidOperationException("boom"));

            var typed = Result<int>.FromResult(failed, 7);

            Assert.Equal(ResultStatus.Error, typed.Status);
            Assert.Equal("boom", typed.Message);
            Assert.Null(typed.Error);
            Assert.Equal(7, typed.Data);
            Assert.Throws<ArgumentNullException>(() => Result<int>.FromException(null));
        }

        [Fact]
        public void Cve2Parser_ReadsBackEveryTokenItWrites()
        {
            var parser = new Cve2EnumParser();
            foreach (ImpactTyp value in Enum.GetValues(typeof(ImpactTyp)))
                Assert.Equal(value, parser.ImpactTypFromString(parser.ImpactTypToString(value)));
            foreach (AuthenticationTyp value in Enum.GetValues(typeof(AuthenticationTyp)))
                Assert.Equal(value, parser.AuthenticationTypFromString(parser.AuthenticationTypToString(value)));
            foreach (AccessVectorTyp value in Enum.GetValues(typeof(AccessVectorTyp)))
                Assert.Equal(value, parser.AccessVectorTypFromString(parser.AccessVectorTypToString(value)));
            foreach (ComplexityTyp value in Enum.GetValues(typeof(ComplexityTyp)))
                Assert.Equal(value, parser.ComplexityTypFromString(parser.ComplexityTypToString(value)));
        }
    }
}

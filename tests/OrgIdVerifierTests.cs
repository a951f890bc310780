using System;
using Xunit;

namespace BelviNor.Tests
{
    public class OrgIdVerifierTests
    {
        /// <summary>
        /// Makes a key the way OrgIdVerifier does, but with other fields.
        /// </summary>
        private static string MakeKey(string Field1, string Field2)
        {
            return new FieldObfuscator(Field1, Field2, string.Empty, true, false).GenerateNewEncKey();
        }

        [Fact]
        public void IssuedKeyIsDashSeparatedAndReadsBackToItsOrgId()
        {
            string key = new OrgIdVerifier(12345).ObfuscatedString;

            Assert.Matches(@"^[A-Z0-9]{4}(-[A-Z0-9]{4}){4}$", key);
            Assert.Equal(12345u, new OrgIdVerifier(key).OrgId);
        }

        [Fact]
        public void FixedKeyReadsBackToItsOrgId()
        {
            Assert.Equal(12345u, new OrgIdVerifier("X5UD-21YC-AMZ6-I0SD-12H6").OrgId);
        }

        [Theory]
        [InlineData("")]
        [InlineData("hello")]
        [InlineData("ABCD-EFGH-1234")]
        [InlineData("X5UD-21YC-AMZ6-I0SD-12H0")]
        public void StringThatIsNoKeyThrows(string notAKey)
        {
            ArgumentException ex = Assert.Throws<ArgumentException>(() => new OrgIdVerifier(notAKey));
            Assert.Equal("Not a valid Enc String", ex.Message);
        }

        [Fact]
        public void KeyForAnotherFirstFieldGivesOrgIdZero()
        {
            // A well-formed key with another first field reads without throwing, yielding 0
            // instead.
            Assert.Equal(0u, new OrgIdVerifier(MakeKey("ABC", "12345")).OrgId);
        }

        [Fact]
        public void KeyWithLettersInSecondFieldThrows()
        {
            string key = MakeKey("MPC", "ABCDE");

            // The first field matches here, so the letters in the second field are what make
            // reading throw.
            Assert.Throws<ArgumentException>(() => new OrgIdVerifier(key));
        }
    }
}

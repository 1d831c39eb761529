/*
 * NUnit tests check that IsbnEx.IsValid and IsbnSafe.IsValid accept hyphenated ISBN-10 strings,
 * including those ending in the check character X, and reject empty, short or
 * wrong-check-character input. The tests share no state and need no call order.
 */
using NUnit.Framework;

namespace Tests
{
    [TestFixture]
    public class IsbnValidationAttributeTest
    {
        [Test]
        public void ShouldCheckIsbn10InvalidCase()
        {
            // Empty and too-short strings must fail, and so must a string containing a non-digit
            // letter.
            Assert.IsFalse(IsbnEx.IsValid(""));
            Assert.IsFalse(IsbnEx.IsValid("123"));
            Assert.IsFalse(IsbnEx.IsValid("123f"));
            // Only X, standing for 10, may be a non-digit check character, so Y fails.
            Assert.IsFalse(IsbnEx.IsValid("0-8044-2957-Y"));
        }

        [Test]
        public void ShouldCheckIsbn10ValidCase()
        {
            Assert.IsTrue(IsbnEx.IsValid("99921-58-10-7"));
            Assert.IsTrue(IsbnEx.IsValid("9971-5-0210-0"));
            Assert.IsTrue(IsbnEx.IsValid("960-425-059-0"));
            Assert.IsTrue(IsbnEx.IsValid("80-902734-1-6"));
            Assert.IsTrue(IsbnEx.IsValid("85-359-0277-5"));
            Assert.IsTrue(IsbnEx.IsValid("1-84356-028-3"));
            Assert.IsTrue(IsbnEx.IsValid("0-684-84328-5"));
            // Under the ISBN-10 rule, digits weighted 10 down to 1 give
            // 0+72+0+28+24+10+36+15+14+10 = 209 = 11×19, so X is correct.
            Assert.IsTrue(IsbnEx.IsValid("0-8044-2957-X"));
            Assert.IsTrue(IsbnEx.IsValid("0-85131-041-9"));
            Assert.IsTrue(IsbnEx.IsValid("0-943396-04-2"));
            Assert.IsTrue(IsbnEx.IsValid("0-9752298-0-X"));
            Assert.IsTrue(IsbnSafe.IsValid("0--9752298---0-X"));
        }

        [Test]
        public void ShouldCheckIsbn10InvalidCase1()
        {
            Assert.IsFalse(IsbnEx.IsValid(""));
            Assert.IsFalse(IsbnEx.IsValid("123"));
            Assert.IsFalse(IsbnEx.IsValid("123f"));
            Assert.IsFalse(IsbnEx.IsValid("0-8044-2957-Y"));
        }

        [Test]
        public void ShouldCheckIsbn10ValidSafe()
        {
            // The same valid strings used for IsbnEx must also pass IsbnSafe.
            Assert.IsTrue(IsbnSafe.IsValid("99921-58-10-7"));
            Assert.IsTrue(IsbnSafe.IsValid("9971-5-0210-0"));
            Assert.IsTrue(IsbnSafe.IsValid("960-425-059-0"));
            Assert.IsTrue(IsbnSafe.IsValid("80-902734-1-6"));
            Assert.IsTrue(IsbnSafe.IsValid("85-359-0277-5"));
            Assert.IsTrue(IsbnSafe.IsValid("1-84356-028-3"));
            Assert.IsTrue(IsbnSafe.IsValid("0-684-84328-5"));
            Assert.IsTrue(IsbnSafe.IsValid("0-8044-2957-X"));
            Assert.IsTrue(IsbnSafe.IsValid("0-85131-041-9"));
            Assert.IsTrue(IsbnSafe.IsValid("0-943396-04-2"));
            Assert.IsTrue(IsbnSafe.IsValid("0-9752298-0-X"));
            // Runs of hyphens must not affect the result.
            Assert.IsTrue(IsbnSafe.IsValid("0--9752298---0-X"));
        }
    }
}

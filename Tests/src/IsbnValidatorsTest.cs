/*
 * Runs several ISBN validators over the same ISBN-10 and ISBN-13 inputs with NUnit, checking that
 * they agree on check digits, on a misplaced X, on non-ASCII digits, on a leading plus sign and on
 * null.
 */
using System;
using NUnit.Framework;

namespace Tests
{
    [TestFixture]
    public class IsbnValidatorsTest
    {
        [Test]
        public void ShouldCheckIsbn10WithEveryValidator()
        {
            // Each validator with what it gives for null: valid where the argument is an object.
            var validators = new (Func<string, bool> IsValid, bool NullIsValid)[]
            {
                (value => IsbnEx.IsValid(value), true),
                (value => IsbnE.IsValid(value), true),
                (value => IsbnEx1.IsValid(value), true),
                (value => IsbnExOld.IsValid(value), true),
                (IsbnSafe.IsValid, false),
                (IsbnTmp.IsValid, false),
                (Isbn.IsValid, false),
            };

            foreach (var validator in validators)
            {
                // Weights 10 down to 2 on 0,8,0,4,4,2,9,5,7 sum to 199, and 199 mod 11 is 1, so
                // the check value is 11 - 1 = 10, written X.
                Assert.IsTrue(validator.IsValid("0-8044-2957-X"));
                Assert.IsFalse(validator.IsValid("0-8044-2957-9"));
                // X stands for ten only in the last place, and only ASCII digits count.
                Assert.IsFalse(validator.IsValid("X-8044-2957-X"));
                Assert.IsFalse(validator.IsValid("\uFF10-8044-2957-X"));
                // The plus sign stands where a digit belongs, keeping the length at ten.
                Assert.IsFalse(validator.IsValid("+80442957X"));
                Assert.AreEqual(validator.NullIsValid, validator.IsValid(null));
            }
        }

        [Test]
        public void ShouldCheckIsbn13()
        {
            foreach (var isValid in new Func<string, bool>[] { value => IsbnEx.IsValid(value), IsbnTmp.IsValid, Isbn.IsValid })
            {
                // Weights 1,3 alternating over 978030640615 sum to 93, and 10 - 3 gives the check
                // digit 7.
                Assert.IsTrue(isValid("978-0-306-40615-7"));
                Assert.IsFalse(isValid("978-0-306-40615-8"));
                Assert.IsFalse(isValid("+780306406157"));
            }
        }

        [Test]
        public void ShouldThrowForNonString()
        {
            // IsbnEx.IsValid takes an object, so a non-string compiles and must fail at run time.
            Assert.Throws<InvalidCastException>(() => IsbnEx.IsValid(42));
        }
    }
}

/*
 * Hashes a password with a fresh default-size salt and checks that it verifies only with the same
 * password, case included, and the same salt; a newly generated salt must fail.
 */
using ELDETEC.SOLLALOR.Utils.Authorization;
using Xunit;

namespace Backend.Tests.Utils
{
    public class CryptographerTests
    {
        [Fact]
        public void AHashedAndSaltedPasswordVerifiesOnlyWithItsOwnPasswordAndSalt()
        {
            var stored = Cryptographer.HashAndSaltPassword("Tajne hasło");

            Assert.Equal(Cryptographer.SALT_DEFAULT_SIZE, stored.salt.Length);
            Assert.Equal(64, stored.hashedSaltedPassword.Length);
            Assert.True(Cryptographer.IsPasswordCorrect("Tajne hasło", stored.hashedSaltedPassword, stored.salt));
            Assert.False(Cryptographer.IsPasswordCorrect("tajne hasło", stored.hashedSaltedPassword, stored.salt));
            Assert.False(Cryptographer.IsPasswordCorrect("Tajne hasło", stored.hashedSaltedPassword, Cryptographer.GenerateSalt(8)));
        }
    }
}

using Velnovo.TAS.Utils;
using Xunit;

namespace DeviceConfigTool.Tests
{
    public class PasswordTests
    {
        [Fact]
        public void SameUserAndPasswordGiveTheSameHashAndAnotherPasswordDoesNot()
        {
            TASPassword tasPassword = new TASPassword();
            string stored = tasPassword.CreatePassword("admin", "secret");
            Assert.True(tasPassword.PasswordsMatch(stored, tasPassword.CreatePassword("admin", "secret")));
            Assert.False(tasPassword.PasswordsMatch(stored, tasPassword.CreatePassword("admin", "Secret")));
        }
    }
}

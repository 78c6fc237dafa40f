/*
 * Defines loading a PasswordContainer and saving one, with Save returning a bool.
 */
using Security.Contracts.POCOs;

namespace Security.Contracts.Interfaces
{
    public interface IPasswordStore
    {
        PasswordContainer Load();
        bool Save(PasswordContainer password);
    }
}

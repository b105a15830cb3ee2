using System.Windows;
using DataRepository.RegistRepository;

namespace RegistModule
{
    /// <summary>
    /// The registration program. Its windows share one registration repository, loaded at first use.
    /// </summary>
    public partial class App : Application
    {
        private static RegistRepository _regRep;

        public static RegistRepository GetRegistRepositoryInstance()
        {
            if (_regRep == null)
                _regRep = new RegistRepository();
            return _regRep;
        }

        /// <summary>
        /// Name of this installation's data: its folder is "xmldata~" + this name.
        /// </summary>
        public static string GetIdName()
        {
            return "system";
        }
    }
}

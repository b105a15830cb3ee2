/*
 * Turns a numeric return code into the localized message shown to the user, choosing the resource
 * text by which RetCode value or range the code falls in.
 */
using RegistModule.DataAccess;

namespace RegistModule.Helper
{
    public static class MyErrorState
    {
        public static string ErrorMes(int errCode)
        {
            string erroMessage = "";
            // Codes from ERR_NOPARENT through ERR_COMPORT, both ends included, share the dongle
            // communication message, except ERR_SEARCH, which gets the remote-search message; any
            // code matching no branch yields an empty string.
            if (((int)RetCode.ERR_NOPARENT <= errCode) &&(errCode <= (int)RetCode.ERR_COMPORT))
            {
                if(RetCode.ERR_SEARCH == (RetCode)errCode)
                    erroMessage = Properties.Messages.Remote_Find_Error;
                else
                    erroMessage = Properties.Messages.Dongle_Com_Error;
            }
            else if (errCode == (int)RetCode.RET_REMOTE_COM_ERR)
            {
                erroMessage = Properties.Messages.Remote_Com_Error;
            }
            else if (errCode == (int)RetCode.RET_SAME_ERROR)
            {
                erroMessage = Properties.Messages.Remote_Same_Error;
            }
            else if (errCode == (int)RetCode.ERR_REMOTE_REGIST)
            {
                erroMessage = Properties.Messages.Regist_Remote_Error;
            }
            else if (errCode == (int)RetCode.ERR_FAILURE)
            {
                erroMessage = Properties.Messages.Dongle_Error;
            }
            return erroMessage;
        }
    }
}

/*
 * Holds a request and a response ExchParam as static shared state; IsSuccess is true only when a
 * response exists and its ErrorMessage is null.
 */
using Obdalin.Framework;

namespace Obdalin.ClientLibrary
{
    public static class ClientParam
    {
        public static ExchParam SendParam { get; set; }

        public static ExchParam GetParam { get; set; }

        public static bool IsSuccess
        {
            get { return GetParam != null && GetParam.ErrorMessage == null; }
        }

        public static void InitilizeParam()
        {
            SendParam = new ExchParam();
            GetParam = new ExchParam();
        }
    }
}

/*
 * Turns an exception into a short Russian message for the user. It chooses the message by the
 * runtime type of the exception.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace Garviza.SaaS.Core
{
    public static class ExceptionExtensionMethods
    {
        public static string BuildExceptionMessage( this Exception ex )
        {
            switch( ex )
            {
                // TaskCanceledException derives from OperationCanceledException, so it matches
                // here as well and gets the "cancelled" text.
                case OperationCanceledException _:
                    return "Операция была отменена";

                // A failed certificate check gets its own message; any other WebException status
                // is reported as no internet connection.
                case WebException web:
                    if( web.Status == WebExceptionStatus.TrustFailure )
                    {
                        return "Ошибка. Соединение не является доверенным. Сертификат соединения не прошел проверку";
                    }
                    return "Ошибка. Соединение с интернетом отсутствует.";

                case SocketException _:
                    return "Ошибка. Соединение с интернетом отсутствует.";

                // Any other exception shows its own Message text unchanged.
                default:
                    return ex.Message;
            }
        }
    }
}

/*
 * Contract for one cancellable exchange: send request XML and await the MiddleTierResponse for the
 * named reply.
 */
using NorlaVo.Communication;

namespace NorlaVo.RestControllers
{
    public interface ITransaction
    {
        void CancelTransaction();
        System.Threading.Tasks.Task<NorlaVo.Communication.MiddleTierResponse> RunTransaction(string szRequestXML, string szWaitFor);
    }
}

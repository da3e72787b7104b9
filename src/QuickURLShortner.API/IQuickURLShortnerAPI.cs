/*
 * Declares the WCF service contract with two string operations: shorten an address and resolve a
 * short one.
 */
using System.ServiceModel;

namespace EvlaLia.Service
{
    [ServiceContract()]
    public interface IQuickURLShortnerAPI
    {
        [OperationContract()]
        string CreateUrl(string real_url);

        [OperationContract()]
        string GetUrl(string short_url);
    }
}

/*
 * Order parameter keys; unlike its neighbours it is int-based and has no _INVALID.
 */
namespace com.norlelix.api
{
    public enum OrderParams
    {
        OrderOriginationTrader  =  0,
        MiFIDAlgorithmicOrderFlag = 1
    }
}

/*
 * Defines the contract reference field identifiers as a single enum used by name.
 */
namespace DataAccessLayer.ReferenceDB
{
    public enum ContractReferenceFields
    {
        FUT_VAL_PT,
        FUT_NOTICE_FIRST,
        LAST_TRADEABLE_DT,
        FUT_TICK_SIZE,
        FUT_TICK_VAL,
        FUT_EXCH_NAME_LONG,
        NAME,
        FAIR_VALUE,
        CRNCY,
        FUT_CONT_SIZE
    }
}

namespace TALRANIA.ProtocolFraming.IqpFraming
{
    /// <summary>
    /// Top 20 lists. Both sets of names are in use; each pair shares one value. T0_NONE is 0, the
    /// default that the windows test for "no list". The data set marks a list's rows with the
    /// letter 'A' + value - 1.
    /// </summary>
    public enum EnumTop20Type
    {
        T0_NONE = 0,
        T1_VOLUME_RG = 1, VOLRG = T1_VOLUME_RG,
        T2_VALUE_RG = 2, VALRG = T2_VALUE_RG,
        T3_FREQUENCY_RG = 3, ACTRG = T3_FREQUENCY_RG,
        T4_GAINER_RG = 4, GAINRG = T4_GAINER_RG,
        T5_LOSER_RG = 5, LOSERG = T5_LOSER_RG,
        T6_PGAINER_RG = 6, PGAINSRG = T6_PGAINER_RG,
        T7_PLOSER_RG = 7, PLOSRG = T7_PLOSER_RG,
        T8_VOLUME_NON_RG = 8, VOLNRG = T8_VOLUME_NON_RG,
        T9_VALUE_NON_RG = 9, VALNRG = T9_VALUE_NON_RG,
        T10_FREQUENCY_NON_RG = 10, ACTNRG = T10_FREQUENCY_NON_RG,
        T11_GAINER_NON_RG = 11, GAINNRG = T11_GAINER_NON_RG,
        T12_LOSER_NON_RG = 12, LOSENRG = T12_LOSER_NON_RG,
        T13_PGAINER_NON_RG = 13, PGAINSNRG = T13_PGAINER_NON_RG,
        T14_PLOSER_NON_RG = 14, PLOSNRG = T14_PLOSER_NON_RG,
        T15_VOLUME_BROKER = 15, VOLBROKER = T15_VOLUME_BROKER,
        T16_VALUE_BROKER = 16, VALBROKER = T16_VALUE_BROKER,
        T17_AMOUNT_BROKER = 17, ACTBROKER = T17_AMOUNT_BROKER,
    }
}

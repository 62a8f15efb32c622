namespace ZentaLio.DeviceManagement
{
    /// <summary>
    /// Device models as the unit reports them. FormSystemConfiguration casts the cbFLXModel index
    /// straight to and from this type, so values 0 to 10 follow the combo items' order.
    /// </summary>
    public enum DeviceType
    {
        INVALID_DEVICE_TYPE = 0,
        FLX_E_80_4_LZ,
        FLX_E_80_4_CV,
        FLX_E_160_2_LZ,
        FLX_E_160_2_CV,
        FLX_E_320_1_CV,
        FLX_E_80_4_LZ_Dante,
        FLX_E_80_4_CV_Dante,
        FLX_E_160_2_LZ_Dante,
        FLX_E_160_2_CV_Dante,
        FLX_E_320_1_CV_Dante,
        SA_COMPACT_POWER_SUPPLY,
        SA_HDR_BASE_3_SLOT,
        SA_LDR_BASE_3_SLOT,
        SA_HDR_BASE_10_SLOT,
        SA_LDR_BASE_10_SLOT,
        SA_MLDR_BASE_3_SLOT,
        SA_MLDR_BASE_10_SLOT,
        SA_FLX_BASE_3_SLOT,
        SA_FLX_BASE_10_SLOT,
        SA_FLX_E_BASE_3_SLOT,
        SA_FLX_E_BASE_10_SLOT
    }
}

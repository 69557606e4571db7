// 方案设备（ComponentContext）所持有的部件。
internal sealed class TransportLayer
{
}

internal sealed class OptionSet
{
}

internal sealed class DisplayPanel
{
}

internal sealed class RadioDevice
{
}

internal sealed class ChannelTable
{
}

internal sealed class CalibrationData
{
}

internal sealed class ScanController
{
}

internal sealed class BankSet
{
}

internal sealed class FirmwareInfo
{
}

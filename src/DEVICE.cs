namespace ComSystem.Drivers.KOY_MODT
{
  /// <summary>
  /// Device kinds of this driver. DeviceControl maps each to the address prefix of the model.
  /// </summary>
  public enum DEVICE
  {
    InputRelay,
    OutputRelay,
    GateWayInputRelay,
    GateWayOutputRelay,
    InternalRelay,
    InternalSpecialRelay,
    Timer,
    Counter,
    FlashMemory,
    INPUTDISCRETE,
    COIL,
    LOCALREGISTER,
    INPUTDATAREGISTER,
    NETWORKINPUT,
    GATEWAYINPUT
  }
}

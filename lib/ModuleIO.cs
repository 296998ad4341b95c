/// <summary>
/// Pairs an io_type code with a channel count; the constructor stores both as given and does not
/// validate them.
/// </summary>
public class ModuleIO
{
	public uint io_type;
	public uint amount_channel;
	public ModuleIO() { }
	public ModuleIO(uint _io_type, uint _amount_channel)
	{
		io_type = _io_type;
		amount_channel = _amount_channel;
	}
}

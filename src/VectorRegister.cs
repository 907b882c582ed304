/// <summary>
/// Four floats as the native vector unit holds them.
/// </summary>
internal struct VectorRegister
{
	public float X;
	public float Y;
	public float Z;
	public float W;
}

namespace ObmeVia
{
	/// <summary>
	/// A value that can give itself as a double, such as an Integer on the stack.
	/// </summary>
	public interface IConvertToDouble
	{
		double ToDouble();
	}
}

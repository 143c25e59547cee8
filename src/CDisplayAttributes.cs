namespace TalsaRia {
	/// <summary>
	/// What the attributes of a form object are built from; CParentForm is the one kind here.
	/// </summary>
	public class CDisplayAttributes {
	}
}

/*
 * The owner of a Menu_packageSelect: hears which page was tapped and where the carousel moved.
 */
public interface IPackageSelect
{
	/// <summary>
	/// idCenter indexes the pages array handed to Menu_packageSelect.Init.
	/// </summary>
	void onSelected(int idCenter);
	void onSelectedLocked(int idCenter);
	void onMoved(int idPrev , int idCenter);
}

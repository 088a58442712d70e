using pb;
using UnityEngine;

/// <summary>
/// Cost display of a make or upgrade page: BaseResShow's cost view of the labels under the given
/// transform, for one item or for count of them, redrawn whenever the player's stock changes until
/// Destroy.
/// </summary>
class ResShower
{
	BaseResShow brs;
	Energy energy;
	int count;

	public ResShower(Transform tf)
	{
		brs = new BaseResShow(tf);
		GameManager.onPlayerDataChanged += Refresh;
	}

	public void Show(Energy energy)
	{
		Show(energy, 1);
	}

	public void Show(Energy energy, int count)
	{
		this.energy = energy;
		this.count = count;
		Refresh();
	}

	void Refresh()
	{
		if (null == energy)
		{
			return;
		}
		Energy total = new Energy();
		total.gold = energy.gold * count;
		total.crystal = energy.crystal * count;
		total.silicate = energy.silicate * count;
		total.uranium = energy.uranium * count;
		brs.Show(total);
	}

	public void Destroy()
	{
		GameManager.onPlayerDataChanged -= Refresh;
		energy = null;
	}
}

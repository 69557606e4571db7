/*
 * Holds an item whose id and name are set only by the constructor, plus a settable active flag;
 * items are ordered and matched by id, then name.
 */
using System;

public sealed class Item : IComparable<Item>, IEquatable<Item> {
	private int id;

	private string name;

	private bool active;

	public Item(int id, string name, bool active) {
		Id = id;
		Name = name;
		Active = active;
	}

	public int Id {
		get {
			return id;
		}
		private set {
			id = value;
		}
	}

	public string Name {
		get {
			return name;
		}
		private set {
			name = value;
		}
	}

	public bool Active {
		get {
			return active;
		}
		set {
			active = value;
		}
	}

	/// <summary>
	/// Ids decide the order first and Name only breaks ties, so (1, "b") sorts before (2, "a").
	/// </summary>
	public int CompareTo(Item other) {
		if (Id == other.Id)
			return Name.CompareTo(other.Name);
		return Id.CompareTo(other.Id);
	}

	/// <summary>
	/// Active is not compared, so two items that differ only in that flag count as equal.
	/// </summary>
	public bool Equals(Item other) {
		if (Id != other.Id)
			return false;
		if (!Name.Equals(other.Name))
			return false;
		return true;
	}
}

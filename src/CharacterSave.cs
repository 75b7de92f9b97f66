/// <summary>
/// Mutable struct holding a name, a level and a base index, so assignment copies it.
/// </summary>
public struct CharacterSave {
    public string Name;
    public int Level;
    public int CharacterBaseIndex;
}

namespace DalraZo.Application.DTOs;

/// <summary>
/// Reports whether a checked file matches its expected state, has changed, or is absent.
/// </summary>
public enum IntegrityFileStatus { Ok, Modified, Missing }

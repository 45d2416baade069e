/// <summary>
/// Selects which app store's link the advert and store buttons open.
/// </summary>
public enum Store { Google, Amazon, IOS }

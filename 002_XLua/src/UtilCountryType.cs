/// <summary>
/// Country id of a player or nation, as the server sends it: 1 to 4, the numbers
/// Global.GetCountryIconName gives each country.
/// </summary>
public enum UtilCountryType
{
	country_type_wei = 1,
	country_type_shu = 2,
	country_type_wu = 3,
	country_type_ximang = 4
}

namespace Brivalin.RN.Plugin.DataManager.Symbol.TargetdestAccountDefinition
{
	using Ats.Model.RN;
	using Ats.Foundation.Condition;
	using System.Collections.Generic;
	using Brivalin.Common.Core;
	
	/// <summary>
	/// Contract for the account definition screen. It manages customers and their destination
	/// accounts, and gives read access to destinations, venues and symbols.
	/// </summary>
	public interface ITargetdestAccountDefinitionBLLService : IBaseBLLService
	{
        bool Insert_RonaCustomer(RonaCustomer po);

        bool Delete_RonaCustomer(RonaCustomer po);

        bool Update_RonaCustomer(RonaCustomer po);

        List<RonaCustomer> SelectRonaCustomer();

        int SelectRonaCustomerCount(Condition co);

		List<RonaCustomer> SelectRonaCustomerPage(Condition co);

		RonaCustomer SelectRonaCustomerByShortName(string shortName);

        bool Insert_RonaTargetdestAccout(RonaTargetdestAccout po);
		
		bool Delete_RonaTargetdestAccout(RonaTargetdestAccout po);
		
		bool Update_RonaTargetdestAccout(RonaTargetdestAccout po);
		
		List<RonaTargetdestAccout> SelectRonaTargetdestAccout();
		
		int SelectRonaTargetdestAccoutCount(Condition co);
		
		List<RonaTargetdestAccout> SelectRonaTargetdestAccoutPage(Condition co);
		
		/// <summary>
		/// Returns a single record matching account, destination and customer together.
		/// SelectRonaTargetdestAccoutByParams takes the same filter but returns every match.
		/// </summary>
		RonaTargetdestAccout SelectRonaTargetdestAccoutByParamPO (string accountName, string dest, string customerName);
		
		List<RonaTargetdestAccout> SelectRonaTargetdestAccoutByCustomer(string customer);
		
		List<RonaTargetdestAccout> SelectRonaTargetdestAccoutByParams(string accountName, string dest, string customerName);
		
		/// <summary>
		/// The lowercase first letter is part of the contract name, so implementers must spell it
		/// the same way.
		/// </summary>
		List<RonaTargetDestination> selectRonaTargetDestination();
		
		List<RonaTargetdestVenue> SelectRonaTargetdestVenueByTargetDest(string targetDest);
		
        List<RonaTargetdestSymbol> SelectRonaTargetdestSymbolByTargetDest(string targetDest);
    }
}

/*
 * Declares the data-management contract for symbol and target-destination records, extending
 * IBaseBLLService. Seven record types each get the same set of operations: insert, delete and
 * update that report success as a bool, an unfiltered select, a count and a paged select driven by
 * a Condition, and a single-record lookup by short name. The target-destination-scoped types add
 * lookups by target destination, and two of them add a check keyed by short name plus destination
 * name. RonaTargetdestSymbol alone gets batch save and batch delete, and key-value records are
 * read by key name only.
 */
namespace Brivalin.RN.Plugin.DataManager.Symbol
{
	using Ats.Model.RN;
	using Ats.Foundation.Condition;
	using System.Collections.Generic;
	using Brivalin.Common.Core;
	
	/// <summary>
	/// Members are grouped per record type in a fixed order, so adding a record type means adding
	/// the same seven-member block.
	/// </summary>
	public interface ISymbolBLLService : IBaseBLLService
	{
		bool Insert_RonaSymbol(RonaSymbol po);
		
		bool Delete_RonaSymbol(RonaSymbol po);
		
		bool Update_RonaSymbol(RonaSymbol po);
		
		List<RonaSymbol> SelectRonaSymbol();
		
		/// <summary>
		/// Takes a Condition, as the paged select below does, so a caller can pair a total count
		/// with one page of results.
		/// </summary>
		int SelectRonaSymbolCount(Condition co);
		
		List<RonaSymbol> SelectRonaSymbolPage(Condition co);
		
		RonaSymbol SelectRonaSymbolByShortName(string shortName);
		
		bool Insert_RonaTargetDestination(RonaTargetDestination po);
		
		bool Delete_RonaTargetDestination(RonaTargetDestination po);
		
		bool Update_RonaTargetDestination(RonaTargetDestination po);
		
		List<RonaTargetDestination> SelectRonaTargetDestination();
		
		int SelectRonaTargetDestinationCount(Condition co);
		
		List<RonaTargetDestination> SelectRonaTargetDestinationPage(Condition co);
		
		RonaTargetDestination SelectRonaTargetDestinationByShortName(string shortName);
		
		bool Insert_RonaTargetdestVenue(RonaTargetdestVenue po);
		
		bool Delete_RonaTargetdestVenue(RonaTargetdestVenue po);
		
		bool Update_RonaTargetdestVenue(RonaTargetdestVenue po);
		
		List<RonaTargetdestVenue> SelectRonaTargetdestVenue();
		
		int SelectRonaTargetdestVenueCount(Condition co);
		
		List<RonaTargetdestVenue> SelectRonaTargetdestVenuePage(Condition co);
		
		RonaTargetdestVenue SelectRonaTargetdestVenueByShortName(string shortName);
		
		/// <summary>
		/// Unlike the short-name lookup above, this single-record match is keyed on both short name
		/// and destination name.
		/// </summary>
		RonaTargetdestVenue CheckRonaTargetdestVenue(string shortName, string destName);
		
		List<RonaTargetdestVenue> SelectRonaTargetdestVenueByTargetDest(string targetDest);
		
		bool Insert_RonaTargetdestAccout(RonaTargetdestAccout po);
		
		bool Delete_RonaTargetdestAccout(RonaTargetdestAccout po);
		
		bool Update_RonaTargetdestAccout(RonaTargetdestAccout po);
		
		List<RonaTargetdestAccout> SelectRonaTargetdestAccout();
		
		int SelectRonaTargetdestAccoutCount(Condition co);
		
		List<RonaTargetdestAccout> SelectRonaTargetdestAccoutPage(Condition co);
		
		RonaTargetdestAccout SelectRonaTargetdestAccoutByShortName(string shortName);
		
		RonaTargetdestAccout CheckRonaTargetdestAccout(string shortName, string destName);
		
		List<RonaTargetdestAccout> SelectRonaTargetdestAccoutByTargetDest(string targetDest);

		bool Insert_RonaTargetdestAlgo(RonaTargetdestAlgo po);
		
		bool Delete_RonaTargetdestAlgo(RonaTargetdestAlgo po);
		
		bool Update_RonaTargetdestAlgo(RonaTargetdestAlgo po);
		
		List<RonaTargetdestAlgo> SelectRonaTargetdestAlgo();
		
		int SelectRonaTargetdestAlgoCount(Condition co);
		
		List<RonaTargetdestAlgo> SelectRonaTargetdestAlgoPage(Condition co);
		
		RonaTargetdestAlgo SelectRonaTargetdestAlgoByShortName(string shortName);
		
		List<RonaTargetdestAlgo> SelectRonaTargetdestAlgoByTargetDest(string targetDest);

		bool Insert_RonaTargetdestTifs(RonaTargetdestTifs po);
		
		bool Delete_RonaTargetdestTifs(RonaTargetdestTifs po);
		
		bool Update_RonaTargetdestTifs(RonaTargetdestTifs po);
		
		List<RonaTargetdestTifs> SelectRonaTargetdestTifs();
		
		int SelectRonaTargetdestTifsCount(Condition co);
		
		List<RonaTargetdestTifs> SelectRonaTargetdestTifsPage(Condition co);
		
		RonaTargetdestTifs SelectRonaTargetdestTifsByShortName(string shortName);
		
		List<RonaTargetdestTifs> SelectRonaTargetdestTifsByTargetDest(string targetDest);
		
		bool Insert_RonaTargetdestSymbol(RonaTargetdestSymbol po);
		
		bool Delete_RonaTargetdestSymbol(RonaTargetdestSymbol po);
		
		bool Update_RonaTargetdestSymbol(RonaTargetdestSymbol po);
		
		List<RonaTargetdestSymbol> SelectRonaTargetdestSymbol();
		
		int SelectRonaTargetdestSymbolCount(Condition co);
		
		List<RonaTargetdestSymbol> SelectRonaTargetdestSymbolPage(Condition co);
		
		RonaTargetdestSymbol SelectRonaTargetdestSymbolByShortName(string shortName);

		/// <summary>
		/// Returns every matching record as a list, whereas the method above returns a single
		/// RonaTargetdestSymbol for the same short-name key.
		/// </summary>
		List<RonaTargetdestSymbol> SelectRonaTargetdestSymbolListByShortName(string shortName);

		List<RonaTargetdestSymbol> SelectRonaTargetdestSymbolByTargetDest(string targetDest);
		
		/// <summary>
		/// Takes the whole list and one destination name for the batch, and returns one bool for
		/// all of it rather than one per record.
		/// </summary>
		bool SaveBatch_RonaTargetdestSymbol(List<Ats.Model.RN.RonaTargetdestSymbol> list, string destName);

		bool DeleteBatchRonaTargetdestSymbol(List<Ats.Model.RN.RonaTargetdestSymbol> list);

		/// <summary>
		/// Key-value records have only this read method here; no insert, update, count or paged
		/// select is declared for them.
		/// </summary>
		List<RonaKeyvalue> SelectRonaKeyvalue(string keyName);
	}
}

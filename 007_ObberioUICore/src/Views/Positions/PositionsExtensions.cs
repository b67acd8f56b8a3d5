/*
 * Maps domain trade records onto trade list view models, opens the trade detail screen for a
 * chosen item, and supplies a comparer for sorting by market name. CreateViewModel builds a new
 * view model and fills it through UpdateViewModel, so the same copy step also refreshes items that
 * already exist.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obberio.Domain;
using Obberio.Domain.DomainEntities;
using Obberio.UI.Core.Views.Trade;

namespace Obberio.UI.Core.Views.Positions
{
	internal static class PositionsExtensions
	{
		public static TradeItemViewModel CreateViewModel(this TradeItemModel model)
		{
			// IsCurrentUser is set only here, so later refreshes through UpdateViewModel leave it
			// unchanged.
			var viewModel = new TradeItemViewModel
			{
				IsCurrentUser = true,
				ProductType = model.ProductType,
			};

			UpdateViewModel(viewModel, model);

			return viewModel;
		}

		public static void UpdateViewModel(this TradeItemViewModel viewmodel, TradeItemModel model)
		{
			viewmodel.Id = model.Id;
			viewmodel.ExecutionProvider = model.ExecutionProvider;
			viewmodel.MarketName = model.MarketName;
			viewmodel.TradeDirection = model.TradeDirection;
			viewmodel.OpenTimestamp = model.OpenTimestamp;
			viewmodel.CloseTimestamp = model.CloseTimestamp;
			// A missing open price is stored as 0, not null.
			viewmodel.OpenPrice = model.OpenPrice ?? 0;
			viewmodel.Quantity = model.Quantity;
			viewmodel.SellPrice = model.SellPrice;
			viewmodel.BuyPrice = model.BuyPrice;
			viewmodel.CurrentPrice = model.CurrentPrice;
			viewmodel.ProfitOrLoss = model.ProfitOrLoss;
			viewmodel.MarketId = model.MarketId;
			viewmodel.CurrencyCode = model.CurrencyCode;
			viewmodel.StopPrice = model.StopPrice;
			viewmodel.LimitPrice = model.LimitPrice;
			viewmodel.BetPer = model.BetPer;
			viewmodel.QuantityConversionFactor = model.QuantityConversionFactor;
			viewmodel.ProductType = model.ProductType;
			viewmodel.UserId = model.UserId;
			viewmodel.TradeStatus = model.TradeStatus;
		}

		public static async Task ExecuteMoreCommand(this BaseViewModel baseViewModel, TradeItemViewModel model, ISettingsService settingsService)
		{
			baseViewModel.IsBusy = true;

			try
			{
				// FullName joins the names with no separator, so "Ann" and "Lee" give "AnnLee".
				await baseViewModel.NavigationService.Show<TradeDetailViewModel>(new TradeDetailViewModel.NavObj()
				{
					ExecutionProvider = model.ExecutionProvider,
					IsOrder = model.IsOrder,
					Id = model.Id,
					FullName = settingsService.GetFirstName() + settingsService.GetLastName()
				}, true, true);
			}
			finally
			{
				// Runs even if navigation throws, so the busy flag is always cleared.
				baseViewModel.IsBusy = false;
			}
		}

		/// <summary>
		/// Built once and shared by every caller; a null MarketName on the left item throws
		/// NullReferenceException during a sort.
		/// </summary>
		private static readonly IComparer<TradeItemViewModel> sortedByMarketNameAscending =
		Comparer<TradeItemViewModel>.Create((x, y) => x.MarketName.CompareTo(y.MarketName));

		public static IComparer<TradeItemViewModel> SortedByMarketNameAscending()
		{
			return sortedByMarketNameAscending;
		}
	}
}

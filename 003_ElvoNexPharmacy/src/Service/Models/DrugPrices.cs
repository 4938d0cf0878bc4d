/*
 * Defines two insert-only row types, one for drug prices keyed per insurance organization and one
 * for price descriptions, mapped by the SSM.DatabaseManager attributes to the DrugPrices and
 * DrugPriceDescriptions tables. Their static helpers delete rows and bulk-insert lists through
 * Transactions.Current, so they act within whatever transaction is current when they are called.
 */
using SSM.DatabaseManager;
using System.Collections.Generic;

namespace ElvoNex.Pharmacy.Service.Models
{
    [EditTransaction("DrugPrices", EditAction = EditAction.Insert)]
    [SelectTransaction("DrugPrices")]
    public class DrugPrices
    {
        /// <summary>
        /// Id is written on insert like every other column, so its value comes from the object as
        /// it was built.
        /// </summary>
        [PrimaryKey]
        [EditAction(EditAction.Insert)]
        public long Id { get; set; }

        [EditAction(EditAction.Insert)]
        public string NationalCode { get; set; }

        [EditAction(EditAction.Insert)]
        public string DrugCode { get; set; }

        [EditAction(EditAction.Insert)]
        public string BrandCode { get; set; }

        [EditAction(EditAction.Insert)]
        public int OrgCode { get; set; }

        [EditAction(EditAction.Insert)]
        public int InsuranceOrgCode { get; set; }

        [EditAction(EditAction.Insert)]
        public decimal Price { get; set; }

        [EditAction(EditAction.Insert)]
        public decimal PatientPercent { get; set; }

        [EditAction(EditAction.Insert)]
        public string GenericName { get; set; }

        [EditAction(EditAction.Insert)]
        public string Condition { get; set; }

        [EditAction(EditAction.Insert)]
        public string Dosage { get; set; }

        [EditAction(EditAction.Insert)]
        public string Form { get; set; }

        /// <summary>
        /// Removes just the rows whose InsuranceOrgCode equals the argument, leaving the prices of
        /// other organizations in place.
        /// </summary>
        public static void DeleteOneOrgDrugPrices(int insuranceOrgCode)
        {
            Transactions.Current.Delete<DrugPrices>(x => x.InsuranceOrgCode, insuranceOrgCode);
        }

        /// <summary>
        /// Adds every element of the list as a new row in one InsertRange call; existing rows with
        /// the same keys are not updated by this type.
        /// </summary>
        public static void Save(List<DrugPrices> prices)
        {
            Transactions.Current.InsertRange(prices);
        }
    }

    [EditTransaction("DrugPriceDescriptions", EditAction = EditAction.Insert)]
    [SelectTransaction("DrugPriceDescriptions")]
    public class DrugPriceDescriptions
    {
        [PrimaryKey]
        [EditAction(EditAction.Insert)]
        public int Id { get; set; }

        [EditAction(EditAction.Insert)]
        public string Description { get; set; }

        [EditAction(EditAction.Insert)]
        public int InsuranceOrgCode { get; set; }

        /// <summary>
        /// Passes no filter, unlike DrugPrices.DeleteOneOrgDrugPrices, so the delete is not limited
        /// to one insurance organization.
        /// </summary>
        public static void Delete()
        {
            Transactions.Current.Delete<DrugPriceDescriptions>();
        }

        public static void Save(List<DrugPriceDescriptions> descriptions)
        {
            Transactions.Current.InsertRange(descriptions);
        }
    }
}

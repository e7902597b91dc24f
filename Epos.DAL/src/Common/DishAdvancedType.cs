namespace Epos.DAL.Common
{
    /// <summary>
    /// 套餐菜品类型（Dish.Advanced）
    /// </summary>
    public enum DishAdvancedType
    {
        ComboDish = 3,//DishSuiteDetail，MealForm
        SuiteDish = 4,//DishSuiteDetail，SuiteDish 选择
        Meal = 6//DishMeal
    }
}

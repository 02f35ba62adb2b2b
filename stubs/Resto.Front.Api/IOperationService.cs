// Stand-in for the terminal's plug-in API (Resto.Front.Api), which only the terminal ships.
using System;

namespace Resto.Front.Api
{
    /// <summary>
    /// What the terminal answers about itself and its restaurant.
    /// </summary>
    public interface IOperationService
    {
        ITerminal GetHostTerminal();

        IRestaurant GetHostRestaurant();
    }

    public interface ITerminal
    {
        Guid Id { get; }

        string Name { get; }
    }

    public interface IRestaurant
    {
        string Name { get; }

        string DepartmentCode { get; }
    }
}

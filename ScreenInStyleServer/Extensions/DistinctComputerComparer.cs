/*
 * Treats two SelectedRowViewModel rows as equal when their ComputerId matches, so Distinct and set
 * operations keep only one row per computer.
 */
using ScreenInStyleServer.Models;
using System.Collections.Generic;

namespace ScreenInStyleServer.Extensions
{
  /// <summary>
  /// SelectedRowViewModelのパフォーマンス最適化対応
  /// </summary>
  internal class DistinctComputerComparer : IEqualityComparer<SelectedRowViewModel>
  {
    /// <summary>
    /// 重複したComputerIdをskipする
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    public bool Equals(SelectedRowViewModel x, SelectedRowViewModel y)
    {
      // A null argument throws here, because it is dereferenced without a check.
      return x.ComputerId == y.ComputerId;
    }

    public int GetHashCode(SelectedRowViewModel obj)
    {
      // Hashing ComputerId alone agrees with Equals, which hashed collections need.
      return obj.ComputerId.GetHashCode();
    }
  }
}

/*
 * Contract for evaluating one math expression at a single numeric value.
 */
using System;

namespace MathParserService.Contracts.Interfaces
{
   public interface IMathParser
   {
      double ParseMathString(String Expression, Double Value);
   }
}

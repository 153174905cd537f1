/*
 * Holds one feature flag record: its id, its code, its on/off State, and when and by whom it was
 * created. The empty constructor leaves every property at its default.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos
{
    public class FeatureFlagDto
    {
        public FeatureFlagDto()
        {

        }

        public int Id { get; set; }
        public string FeatureCode { get; set; }
        public bool State { get; set; }
        public DateTime Created { get; set; }
        public string CreatedBy { get; set; }
    }
}

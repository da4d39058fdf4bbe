# Lists the names of the secrets of one key vault in $all_secret_names.
param([string]$vault_name)
$global:exception = $false
try {
    $global:all_secret_names = @(Get-AzKeyVaultSecret -VaultName $vault_name -ErrorAction Stop | ForEach-Object { $_.Name })
}
catch {
    $global:exception = $true
    $global:exceptionMessage = $_.Exception.Message
}

# Lists the signed-in account's key vaults in $all_key_vault_names.
$global:exception = $false
try {
    $global:all_key_vault_names = @(Get-AzKeyVault -ErrorAction Stop | ForEach-Object { $_.VaultName })
}
catch {
    $global:exception = $true
    $global:exceptionMessage = $_.Exception.Message
}

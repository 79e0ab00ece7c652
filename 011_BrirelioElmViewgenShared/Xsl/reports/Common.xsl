<?xml version="1.0" encoding="UTF-8"?>
<!--
  What all AHV reports share: the parameters Viewgen passes, the page layout with the background
  image, the footer, the texts of the messages file in the chosen language and the formats of
  dates, numbers, names and insurance numbers. Elements are matched by local name, so the
  stylesheets serve the declarations of every schema version.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:fo="http://www.w3.org/1999/XSL/Format">
  <xsl:param name="language" select="'de'"/>
  <xsl:param name="currentDate"/>
  <xsl:param name="filename"/>
  <xsl:param name="Generator"/>
  <xsl:param name="Version"/>
  <xsl:param name="backgroundImage"/>

  <xsl:template name="layout-master-set">
    <fo:layout-master-set>
      <fo:simple-page-master master-name="A4" xsl:use-attribute-sets="page">
        <fo:region-body xsl:use-attribute-sets="page-body" background-image="url('{$backgroundImage}')"/>
        <fo:region-after extent="1cm"/>
      </fo:simple-page-master>
    </fo:layout-master-set>
  </xsl:template>

  <xsl:template name="footer">
    <fo:static-content flow-name="xsl-region-after">
      <fo:block xsl:use-attribute-sets="footer" text-align-last="justify">
        <xsl:value-of select="$filename"/>
        <xsl:text> - </xsl:text>
        <xsl:value-of select="concat($Generator, ' ', $Version, ', ', $currentDate)"/>
        <fo:leader/>
        <xsl:call-template name="text"><xsl:with-param name="key" select="'page'"/></xsl:call-template>
        <xsl:text> </xsl:text>
        <fo:page-number/>
      </fo:block>
    </fo:static-content>
  </xsl:template>

  <!-- The text of a key of the messages file ($messages) in the chosen language. -->
  <xsl:template name="text">
    <xsl:param name="key"/>
    <xsl:value-of select="$messages/message[@key = $key]/*[local-name() = $language]"/>
  </xsl:template>

  <xsl:template name="company">
    <xsl:variable name="description" select="//*[local-name() = 'Company']/*[local-name() = 'CompanyDescription']"/>
    <fo:block xsl:use-attribute-sets="company">
      <fo:block font-weight="bold"><xsl:value-of select="$description/*[local-name() = 'Name']/*"/></fo:block>
      <xsl:for-each select="$description/*[local-name() = 'Address']">
        <fo:block><xsl:value-of select="*[local-name() = 'Street']"/></fo:block>
        <fo:block><xsl:value-of select="concat(*[local-name() = 'ZIP-Code'], ' ', *[local-name() = 'City'])"/></fo:block>
      </xsl:for-each>
    </fo:block>
  </xsl:template>

  <!-- Lastname and firstname of the person the context node belongs to. -->
  <xsl:template name="person-name">
    <xsl:variable name="particulars" select="ancestor-or-self::*[local-name() = 'Person']//*[local-name() = 'Particulars']"/>
    <xsl:value-of select="concat($particulars/*[local-name() = 'Lastname'], ' ', $particulars/*[local-name() = 'Firstname'])"/>
  </xsl:template>

  <!-- The new (756.) or old insurance number of that person (the declarations of 008 name its element without the hyphen). -->
  <xsl:template name="insurance-number">
    <xsl:variable name="identification" select="ancestor-or-self::*[local-name() = 'Person']//*[local-name() = 'Particulars']/*[local-name() = 'Social-InsuranceIdentification' or local-name() = 'SocialInsuranceIdentification']"/>
    <xsl:choose>
      <xsl:when test="$identification//*[local-name() = 'SV-AS-Number']"><xsl:value-of select="$identification//*[local-name() = 'SV-AS-Number']"/></xsl:when>
      <xsl:when test="$identification//*[local-name() = 'AHV-AVS-Number']"><xsl:value-of select="$identification//*[local-name() = 'AHV-AVS-Number']"/></xsl:when>
      <xsl:otherwise><xsl:call-template name="text"><xsl:with-param name="key" select="'unknown'"/></xsl:call-template></xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <!-- 1980-04-12 becomes 12.04.1980. -->
  <xsl:template name="date">
    <xsl:param name="date"/>
    <xsl:if test="string($date)">
      <xsl:value-of select="concat(substring($date, 9, 2), '.', substring($date, 6, 2), '.', substring($date, 1, 4))"/>
    </xsl:if>
  </xsl:template>

  <xsl:template name="amount">
    <xsl:param name="value"/>
    <xsl:if test="string($value)"><xsl:value-of select="format-number($value, '0.00')"/></xsl:if>
  </xsl:template>

  <xsl:template name="header-cell">
    <xsl:param name="key"/>
    <xsl:param name="align" select="'start'"/>
    <fo:table-cell xsl:use-attribute-sets="header-cell">
      <fo:block text-align="{$align}"><xsl:call-template name="text"><xsl:with-param name="key" select="$key"/></xsl:call-template></fo:block>
    </fo:table-cell>
  </xsl:template>
</xsl:stylesheet>
